/*
 * Sends a PINGV2 extension request with an empty payload and no waiting overlay.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using static Context;

public class PingPongV2Request : BaseRequest
{
    private PingPongV2Request()
    {
        this.isShowWaiting = false;
    }
    
    protected override IRequest Request
    {
        get {
            return new ExtensionRequest(CommonCmdTags.PINGV2, new SFSObject());
        }
    }
    
    public static void SendMessage()
    {
        new PingPongV2Request().Send();
    }
    
    protected override String Dump
    {
        get {
            // The log label leaves out the V2 suffix.
            return "PingPongRequest"; 
        }
    }


}
