// Stand-in for the SmartFox client API (not the real library).
using System.Collections.Generic;

namespace Sfs2X.Core
{
    public class BaseEvent
    {
        public BaseEvent(string type, Dictionary<string, object> parameters)
        {
            Type = type;
            Params = parameters;
        }

        public string Type { get; private set; }

        public Dictionary<string, object> Params { get; private set; }
    }
}
