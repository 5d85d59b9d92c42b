using Sfs2X.Entities;
using UnityEngine;

namespace Casino
{
    /// <summary>
    /// The table's room variables and seats.
    /// </summary>
    public class CasinoRoomUtils
    {
        /// <summary>
        /// The user whose turn it is, from the room variable "actor"; null when none.
        /// </summary>
        public static User GetActor(string debug)
        {
            Room room = SmartFoxConnection.Connection.LastJoinedRoom;
            if (room == null || !room.ContainsVariable("actor"))
            {
                Debug.Log("GetActor " + debug + ": no actor");
                return null;
            }
            return room.GetUserById(room.GetVariable("actor").GetIntValue());
        }

        /// <summary>
        /// Milliseconds the actor has left, from the room variable "remainTime".
        /// </summary>
        public static int GetRemainThinkingTime()
        {
            Room room = SmartFoxConnection.Connection.LastJoinedRoom;
            return room.ContainsVariable("remainTime") ? room.GetVariable("remainTime").GetIntValue() : 0;
        }

        /// <summary>
        /// The user's seat counted from this client's seat, which is always 0; -1 for a user
        /// with no seat.
        /// </summary>
        public static int GetLocalPosition(User user)
        {
            return GetLocalPosition(GetSeat(user));
        }

        public static int GetLocalPosition(int seat)
        {
            if (seat < 0)
            {
                return -1;
            }
            int totalSeat = ((CasinoGameScene)Context.currentMono).TotalSeat;
            int mySeat = System.Math.Max(0, GetSeat(SmartFoxConnection.Connection.MySelf));
            return (seat - mySeat + totalSeat) % totalSeat;
        }

        private static int GetSeat(User user)
        {
            return user != null && user.ContainsVariable("position") ? user.GetVariable("position").GetIntValue() : -1;
        }
    }
}
