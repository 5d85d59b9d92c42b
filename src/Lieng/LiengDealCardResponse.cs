using Casino;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Lieng
{
    /// <summary>
    /// s-dealCard {card}: this client's three cards; every other player gets three backs.
    /// </summary>
    public class LiengDealCardResponse
    {
        public static void RunMessage(BaseEvent evt, LiengGameScene scene)
        {
            ISFSObject data = (ISFSObject)evt.Params["params"];
            LiengUserUtils.SetCard(data.GetUtfString("card"));
            MusicManager.instance.PlaySound(CasinoAudioClipName.soundDealCard);
            scene.CardController.RepaintCard("OnDealCard");
        }
    }
}
