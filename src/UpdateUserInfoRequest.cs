/*
 * Sends a caller-built SFSObject to the USER_UPDATE_PROFILE handler without a waiting overlay; the
 * caller chooses the payload's fields.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using static Context;

public class UpdateUserInfoRequest : BaseRequest
{
    private SFSObject _req;
    /// <summary>
    /// Private, so SendMessage is the only way to create and send one.
    /// </summary>
    private UpdateUserInfoRequest(SFSObject req)
    {
        this.isShowWaiting = false;
        this._req = req;
    }

    protected override IRequest Request
    {
        get
        {
            return new ExtensionRequest(CommonCmdTags.USER_UPDATE_PROFILE, _req);
        }
    }

    /// <summary>
    /// Send request
    /// </summary>
    public static void SendMessage(SFSObject req)
    {
        new UpdateUserInfoRequest(req).Send();
    }

    protected override String Dump
    {
        get
        {
            return "UpdateUserInfoRequest";
        }
    }

}
