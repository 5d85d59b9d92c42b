using Casino;
using Sfs2X.Entities;

namespace Sam
{
	public class SAMUserUtils
	{
		public static int GetLocalPosition (User user)
		{
			return CasinoRoomUtils.GetLocalPosition (user);
		}

		/// <summary>
		/// The cards the user holds, from the user variable "cardCount".
		/// </summary>
		public static int GetCardCount (User user)
		{
			return user.ContainsVariable ("cardCount") ? user.GetVariable ("cardCount").GetIntValue () : 0;
		}

		/// <summary>
		/// The hand, codes joined by '-', kept in the user's "card" property.
		/// </summary>
		public static void SetListCardProperty (User user, string cards)
		{
			user.Properties ["card"] = cards;
		}

		public static string GetListCardProperty (User user)
		{
			object cards;
			return user.Properties.TryGetValue ("card", out cards) ? (string)cards : null;
		}
	}
}
