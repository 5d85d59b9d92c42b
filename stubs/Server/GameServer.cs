// Stand-in for the game server (not rebuilt here): one zone and one room held in memory. It prints
// every request it gets, answers the built-in requests with their events, and lets the host set
// the users' and the room's variables and push extension responses. Game rules stay on the real
// server: the host's input plays them.
using System;
using System.Collections.Generic;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Match;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;

namespace Server
{
    public class GameServer
    {
        private readonly SmartFox _client;
        private readonly List<User> _zoneUsers = new List<User>();

        public GameServer(SmartFox client)
        {
            _client = client;
            Room = new Room("table");
        }

        public Room Room { get; private set; }

        /// <summary>
        /// Adds the user to the zone and the room, or updates it. A user with a "position" of 0
        /// or more is a player.
        /// </summary>
        public User SetUser(int id, string name, Dictionary<string, object> variables)
        {
            User user = _zoneUsers.Find(u => u.Id == id);
            if (user == null)
            {
                user = new User(id, name);
                _zoneUsers.Add(user);
                Room.UserList.Add(user);
            }
            user.Name = name;
            foreach (KeyValuePair<string, object> v in variables)
            {
                user.SetVariable(new Variable(v.Key, v.Value));
            }
            user.IsPlayer = user.ContainsVariable("position") && user.GetVariable("position").GetIntValue() >= 0;
            return user;
        }

        public void SetRoomVariables(Dictionary<string, object> variables)
        {
            foreach (KeyValuePair<string, object> v in variables)
            {
                Room.SetVariable(new Variable(v.Key, v.Value));
            }
        }

        public void LogIn(int id)
        {
            foreach (User u in _zoneUsers)
            {
                u.IsItMe = u.Id == id;
            }
            _client.MySelf = _zoneUsers.Find(u => u.Id == id);
        }

        public void RemoveFromRoom(int id)
        {
            Room.UserList.RemoveAll(u => u.Id == id);
        }

        public void Push(string cmd, ISFSObject parameters)
        {
            _client.Dispatch(SFSEvent.EXTENSION_RESPONSE, new Dictionary<string, object> { { "cmd", cmd }, { "params", parameters } });
        }

        internal void Handle(IRequest request)
        {
            Console.WriteLine("[server] " + request);
            if (request is FindUsersRequest)
            {
                MatchExpression expr = ((FindUsersRequest)request).Expression;
                _client.Dispatch(SFSEvent.USER_FIND_RESULT, new Dictionary<string, object> { { "users", _zoneUsers.FindAll(u => Matches(u, expr)) } });
            }
            else if (request is LogoutRequest)
            {
                _client.Dispatch(SFSEvent.LOGOUT, new Dictionary<string, object>());
            }
            else if (request is LeaveRoomRequest)
            {
                User me = _client.MySelf;
                Room.UserList.Remove(me);
                _client.Dispatch(SFSEvent.USER_EXIT_ROOM, new Dictionary<string, object> { { "user", me }, { "room", Room } });
            }
            else if (request is PublicMessageRequest)
            {
                PublicMessageRequest message = (PublicMessageRequest)request;
                _client.Dispatch(SFSEvent.PUBLIC_MESSAGE, new Dictionary<string, object> { { "sender", _client.MySelf }, { "message", message.Message }, { "data", message.Params }, { "room", Room } });
            }
        }

        private bool Matches(User user, MatchExpression expr)
        {
            if (expr.VarName == UserProperties.IS_IN_ANY_ROOM)
            {
                return Room.UserList.Contains(user) == (bool)expr.Value;
            }
            if (!user.ContainsVariable(expr.VarName))
            {
                return false;
            }
            Variable variable = user.GetVariable(expr.VarName);
            if (expr.Condition == StringMatch.CONTAINS)
            {
                return variable.GetStringValue().Contains((string)expr.Value);
            }
            return variable.Value.Equals(expr.Value);
        }
    }
}
