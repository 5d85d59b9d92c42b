/*
 * Turns an s-raise message into a LiengRaiseResponse and queues a LiengRaiseChipAnimation built
 * from it, so the raise is drawn only after earlier table animations end.
 */
using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Lieng
{
    /// <summary>
    /// s-raise {sfsId, raiseChip, isCall, nextSfsId, betChip, previousBetChip}: a player raised or
    /// called. betChip is the next player's bet in this round and previousBetChip the raiser's.
    /// </summary>
    public class LiengRaiseResponse
    {
        /// <summary>
        /// Seats are counted from this client's seat, which is 0; -1 marks a user with no seat.
        /// </summary>
        public int localPosition;
        public int raiseChip;
        public bool isCalled;
        public int nextUserLocalPosition;
        public int betChip;
        public int previousUserBetChip;

        public static void RunMessage(BaseEvent evt, LiengGameScene scene)
        {
            ISFSObject data = (ISFSObject)evt.Params["params"];
            LiengRaiseResponse response = new LiengRaiseResponse();
            response.localPosition = LiengUserUtils.GetLocalPosition(LiengRoomUtils.GetUser(data.GetInt("sfsId")));
            response.raiseChip = data.GetInt("raiseChip");
            // Only the value 1 marks a call; any other value reads as a raise.
            response.isCalled = data.GetInt("isCall") == 1;
            response.nextUserLocalPosition = LiengUserUtils.GetLocalPosition(LiengRoomUtils.GetUser(data.GetInt("nextSfsId")));
            response.betChip = data.GetInt("betChip");
            response.previousUserBetChip = data.GetInt("previousBetChip");
            // Both endings call Complete, so the next queued animation starts whether this one
            // plays out or is forced.
            LiengRaiseChipAnimation animation = new LiengRaiseChipAnimation(response, scene.AnimationDictionary.Complete, scene.AnimationDictionary.Complete);
            scene.AnimationDictionary.Add(animation.Play, animation.ForceComplete);
        }
    }
}
