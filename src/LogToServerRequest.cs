/*
 * Sends a caller-built SFSObject to the server's LOG_TO_SERVER extension handler, without a
 * waiting overlay.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using static Context;
public class LogToServerRequest : BaseRequest
{
    private SFSObject _req;
    private LogToServerRequest(SFSObject req)
    {
        this.isShowWaiting = false;
        this._req = req;
    }
    
    protected override IRequest Request
    {
        get {
            // The payload object is passed as given, and the caller decides its keys.
            return new ExtensionRequest(RequestCmdTags.LOG_TO_SERVER, _req);
        }
    }

    /// <summary>
    /// Send request
    /// </summary>
    public static void SendMessage(SFSObject req)
    {
        new LogToServerRequest(req).Send();
    }
    
    protected override String Dump
    {
        get {
            return "LogToServerRequest"; 
        }
    }

}
