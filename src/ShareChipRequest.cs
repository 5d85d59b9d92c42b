/*
 * Sends a caller-built SFSObject to the SHARE_CHIP handler without a waiting overlay; TransferItem
 * fills it with "data" as the chip amount and "name" as the recipient's user name.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

public class ShareChipRequest : BaseRequest
{
    private SFSObject _req;
    private ShareChipRequest(SFSObject req)
    {
        this.isShowWaiting = false;
        this._req = req;
    }
    
    protected override IRequest Request
    {
        get {
            return new ExtensionRequest(RequestCmdTags.SHARE_CHIP, _req);
        }
    }

    /// <summary>
    /// Send request
    /// </summary>
    public static void SendMessage(SFSObject req)
    {
        new ShareChipRequest(req).Send();
    }
    
    protected override String Dump
    {
        get {
            return "ShareChipRequest"; 
        }
    }

}
