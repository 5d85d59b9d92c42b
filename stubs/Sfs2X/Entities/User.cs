// Stand-in for the SmartFox client API (not the real library).
using System.Collections.Generic;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities
{
    public class User : VariableList
    {
        public User(int id, string name)
        {
            Id = id;
            Name = name;
            Properties = new Dictionary<string, object>();
        }

        public int Id { get; private set; }

        public string Name { get; internal set; }

        public bool IsItMe { get; internal set; }

        public bool IsPlayer { get; internal set; }

        /// <summary>
        /// Client-side properties, never sent to the server.
        /// </summary>
        public Dictionary<string, object> Properties { get; private set; }
    }
}
