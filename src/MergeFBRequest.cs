/*
 * Sends the token held in Context.fbKey under "accessToken" to the USER_MERGE handler; the overlay
 * is shown because isShowWaiting keeps its default.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using static Context;
public class MergeFBRequest : BaseRequest
{
    private MergeFBRequest()
    {
    }

    protected override IRequest Request
    {
        get
        {
            ISFSObject request = new SFSObject();
            request.PutUtfString("accessToken", Context.fbKey);
            // accountType is fixed at 2 for every send.
            request.PutInt("accountType", 2);
            return new ExtensionRequest(CommonCmdTags.USER_MERGE, request);
        }
    }
    public static void SendMessage()
    {
        new MergeFBRequest().Send();
    }
    protected override String Dump
    {
        get
        {
            return "MergeFBRequest";
        }
    }
}
