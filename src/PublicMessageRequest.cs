/*
 * Wraps SmartFox's own PublicMessageRequest so that a chat message goes through BaseRequest.Send
 * without a waiting overlay.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

public class PublicMessageRequest : BaseRequest
{
    private SFSObject _req;
    private String _content;
    private PublicMessageRequest(SFSObject req, String content)
    {
        this.isShowWaiting = false;
        this._req = req;
        this._content = content;
    }

    protected override IRequest Request
    {
        get
        {
            // The name is fully qualified because this class shares the library type's name, and
            // inside it the bare name would mean this class.
            return new Sfs2X.Requests.PublicMessageRequest(_content, _req);
        }
    }
    public static void SendMessage(SFSObject req, String content)
    {
        new PublicMessageRequest(req, content).Send();
    }
    public static void SendMessage(String content)
    {
        // Sends the message with null as the extra parameters object.
        new PublicMessageRequest(null, content).Send();
    }

    protected override String Dump
    {
        get { return "PublicMessageRequest"; }
    }
}
