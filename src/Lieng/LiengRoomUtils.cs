/*
 * Reads Lieng table state from the room this client last joined: the dealer comes from the
 * "dealer" variable's id, which GetUser looks up in that same room, and the pot from "potChip"; a
 * missing variable gives null or 0.
 */
using System.Collections.Generic;
using Sfs2X.Entities;

namespace Lieng
{
    /// <summary>
    /// The Lieng room variables "dealer" and "potChip".
    /// </summary>
    public class LiengRoomUtils
    {
        public static User GetDealer()
        {
            // LastJoinedRoom is read again on every call, so results follow the latest join.
            Room room = SmartFoxConnection.Connection.LastJoinedRoom;
            return room.ContainsVariable("dealer") ? GetUser(room.GetVariable("dealer").GetIntValue()) : null;
        }

        public static int GetPotchip()
        {
            Room room = SmartFoxConnection.Connection.LastJoinedRoom;
            return room.ContainsVariable("potChip") ? room.GetVariable("potChip").GetIntValue() : 0;
        }

        public static List<User> GetUserList()
        {
            return RoomUtils.GetUserList();
        }

        public static User GetUser(int sfsId)
        {
            return SmartFoxConnection.Connection.LastJoinedRoom.GetUserById(sfsId);
        }
    }
}
