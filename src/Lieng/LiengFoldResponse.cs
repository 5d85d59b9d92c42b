using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Lieng
{
    /// <summary>
    /// s-fold {sfsId, nextSfsId, callChip}: a player folded, their cards are dimmed; the next one acts.
    /// </summary>
    public class LiengFoldResponse
    {
        public static void RunMessage(BaseEvent evt, LiengGameScene scene)
        {
            ISFSObject data = (ISFSObject)evt.Params["params"];
            ((LiengCardController)scene.CardController).FoldCard(LiengUserUtils.GetLocalPosition(LiengRoomUtils.GetUser(data.GetInt("sfsId"))));
            LiengCheckResponse.StartNextTurn(scene, data);
        }
    }
}
