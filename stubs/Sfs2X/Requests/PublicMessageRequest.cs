// Stand-in for the SmartFox client API (not the real library).
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
    public class PublicMessageRequest : IRequest
    {
        /// <summary>
        /// Unlike SmartFox's constructor, this takes no target room.
        /// </summary>
        public PublicMessageRequest(string message, ISFSObject parameters)
        {
            Message = message;
            Params = parameters;
        }

        public string Message { get; private set; }

        public ISFSObject Params { get; private set; }

        public override string ToString()
        {
            return "PublicMessageRequest " + Message + " " + (Params == null ? "null" : Params.GetDump());
        }
    }
}
