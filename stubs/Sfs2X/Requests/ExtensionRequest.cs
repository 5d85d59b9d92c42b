// Stand-in for the SmartFox client API (not the real library).
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
    public class ExtensionRequest : IRequest
    {
        /// <summary>
        /// Unlike SmartFox's constructor, this takes no room or UDP flag.
        /// </summary>
        public ExtensionRequest(string extCmd, ISFSObject parameters)
        {
            ExtCmd = extCmd;
            Params = parameters;
        }

        public string ExtCmd { get; private set; }

        public ISFSObject Params { get; private set; }

        public override string ToString()
        {
            return "ExtensionRequest " + ExtCmd + " " + (Params == null ? "null" : Params.GetDump());
        }
    }
}
