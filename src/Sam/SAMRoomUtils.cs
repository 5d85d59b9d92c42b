using Casino;
using Sfs2X.Entities;

namespace Sam
{
	public class SAMRoomUtils
	{
		/// <summary>
		/// The latest played set (index 0) or the one before it (index 1), from the room variables
		/// "history0" and "history1"; null when there is none.
		/// </summary>
		public static string[] GetHistoryCard (int index)
		{
			Room room = SmartFoxConnection.Connection.LastJoinedRoom;
			string name = "history" + index;
			if (!room.ContainsVariable (name) || room.GetVariable (name).GetStringValue () == string.Empty) {
				return null;
			}
			return room.GetVariable (name).GetStringValue ().Split ('-');
		}

		public static User GetActor (string debug)
		{
			return CasinoRoomUtils.GetActor (debug);
		}

		public static User GetUser (int sfsId)
		{
			return SmartFoxConnection.Connection.LastJoinedRoom.GetUserById (sfsId);
		}
	}
}
