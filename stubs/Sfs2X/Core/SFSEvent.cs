// Stand-in for the SmartFox client API (not the real library): the events that the server
// stand-in sends.
using System.Collections.Generic;

namespace Sfs2X.Core
{
    public class SFSEvent : BaseEvent
    {
        public const string EXTENSION_RESPONSE = "extensionResponse";
        public const string USER_FIND_RESULT = "userFindResult";
        public const string LOGOUT = "logout";
        public const string USER_EXIT_ROOM = "userExitRoom";
        public const string PUBLIC_MESSAGE = "publicMessage";

        public SFSEvent(string type, Dictionary<string, object> parameters) : base(type, parameters)
        {
        }
    }
}
