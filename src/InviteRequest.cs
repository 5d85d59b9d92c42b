/*
 * Forwards a caller-built SFSObject unchanged to the server under the INVITATION tag, without a
 * waiting overlay.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

public class InviteRequest : BaseRequest
{
    private SFSObject _req;
    private InviteRequest(SFSObject req)
    {
        this.isShowWaiting = false;
        this._req = req;
    }
    
    protected override IRequest Request
    {
        get {
            // The caller sets the payload's keys; this class adds none.
            return new ExtensionRequest(CommonCmdTags.INVITATION, _req);
        }
    }

    /// <summary>
    /// Send request
    /// </summary>
    public static void SendMessage(SFSObject req)
    {
        new InviteRequest(req).Send();
    }
    
    protected override String Dump
    {
        get {
            return "InviteRequest"; 
        }
    }



}
