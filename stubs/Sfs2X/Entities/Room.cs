// Stand-in for the SmartFox client API (not the real library).
using System.Collections.Generic;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities
{
    public class Room : VariableList
    {
        /// <summary>
        /// Unlike SmartFox's Room, this has no id, only a name.
        /// </summary>
        public Room(string name)
        {
            Name = name;
            UserList = new List<User>();
        }

        public string Name { get; private set; }

        public List<User> UserList { get; private set; }

        public List<User> PlayerList
        {
            get { return UserList.FindAll(u => u.IsPlayer); }
        }

        public User GetUserById(int id)
        {
            return UserList.Find(u => u.Id == id);
        }
    }
}
