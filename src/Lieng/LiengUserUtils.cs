using Sfs2X.Entities;

namespace Lieng
{
    public class LiengUserUtils
    {
        public static int GetLocalPosition(User user)
        {
            return Casino.CasinoRoomUtils.GetLocalPosition(user);
        }

        /// <summary>
        /// Keeps this client's hand, codes joined by '-', in its "card" property.
        /// </summary>
        public static void SetCard(string cards)
        {
            SmartFoxConnection.Connection.MySelf.Properties["card"] = cards;
        }

        public static string GetListCardProperties(User user)
        {
            object cards;
            return user.Properties.TryGetValue("card", out cards) ? (string)cards : null;
        }
    }
}
