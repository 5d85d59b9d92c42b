/*
 * Logs the user out through SmartFox's built-in LogoutRequest; the waiting overlay is shown
 * because isShowWaiting keeps its default.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

public class JokerLogoutRequest : BaseRequest
{
    private JokerLogoutRequest()
    {
    }
    
    protected override IRequest Request
    {
        get {
            return new LogoutRequest();
        }
    }

    /// <summary>
    /// Send request
    /// </summary>
    public static void SendMessage()
    {
        new JokerLogoutRequest().Send();
    }
    
    protected override String Dump
    {
        get {
            return "JokerLogoutRequest"; 
        }
    }
}
