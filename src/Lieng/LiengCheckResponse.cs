using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Lieng
{
    /// <summary>
    /// s-check {sfsId, nextSfsId, callChip}: a player checked; the next one acts.
    /// </summary>
    public class LiengCheckResponse
    {
        public static void RunMessage(BaseEvent evt, LiengGameScene scene)
        {
            ISFSObject data = (ISFSObject)evt.Params["params"];
            scene.AvatarController.ShowTooltip(LiengUserUtils.GetLocalPosition(LiengRoomUtils.GetUser(data.GetInt("sfsId"))), LiengLanguage.CHECK);
            StartNextTurn(scene, data);
        }

        /// <summary>
        /// Starts the timer of the seat of nextSfsId; on this client's turn the buttons are enabled,
        /// the check button reading CHECK, or CALL with callChip when there is a bet to answer.
        /// </summary>
        public static void StartNextTurn(LiengGameScene scene, ISFSObject data)
        {
            int nextLocalPosition = LiengUserUtils.GetLocalPosition(LiengRoomUtils.GetUser(data.GetInt("nextSfsId")));
            if (nextLocalPosition > -1)
            {
                scene.AvatarController.StartThinking(nextLocalPosition, 0, Context.GetGroupThinkingTimeByGroup(Context.currentGroupIndex), true, null, null);
                bool isMyTurn = LiengUserUtils.GetLocalPosition(SmartFoxConnection.Connection.MySelf) == nextLocalPosition;
                scene.EnableFunctionButton(isMyTurn);
                if (isMyTurn)
                {
                    scene.callMoney = data.GetInt("callChip");
                    scene.checkButton.transform.FindChild("Label").GetComponent<UILabel>().text = scene.callMoney == 0 ? LiengLanguage.CHECK : LiengLanguage.CALL + " " + Joker2XUtils.FormatChip(scene.callMoney);
                }
            }
        }
    }
}
