/*
 * Sends a user's feedback text to the server under the FEED_BACK tag, without a waiting overlay.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using static Context;


public class FeedBackRequest : BaseRequest
{
    /// <summary>
    /// Text
    /// </summary>
    private String _text;
    /// <summary>
    /// Private, so callers go through SendMessage.
    /// </summary>
    private FeedBackRequest(String text)
    {
        this.isShowWaiting = false;
        this._text = text;
    }
    
    protected override IRequest Request
    {
        get
        {
            SFSObject request = new SFSObject();
            // The text goes under the "data" key, and a new SFSObject is built on each read of
            // Request.
            request.PutUtfString("data", _text);
            return new ExtensionRequest(RequestCmdTags.FEED_BACK, request);
        }
    }
    public static void SendMessage(String text)
    {
        new FeedBackRequest(text).Send();
    }
    
    protected override String Dump
    {
        get
        {
            return "FeedBackRequest";
        }
    }
}
