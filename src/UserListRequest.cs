/*
 * Sends a caller-built SFSObject to the USER_LIST handler and, unlike the other payload-forwarding
 * requests here, shows the waiting overlay.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

public class UserListRequest : BaseRequest
{
    private SFSObject _req;
    private UserListRequest(SFSObject req)
    {
        // Set on purpose, though true is already the default.
        this.isShowWaiting = true;
        this._req = req;
    }

    protected override IRequest Request
    {
        get
        {
            return new ExtensionRequest(CommonCmdTags.USER_LIST, _req);
        }
    }

    /// <summary>
    /// Send request
    /// </summary>
    public static void SendMessage(SFSObject req)
    {
        new UserListRequest(req).Send();
    }

    protected override String Dump
    {
        get
        {
            return "UserListRequest";
        }
    }



}
