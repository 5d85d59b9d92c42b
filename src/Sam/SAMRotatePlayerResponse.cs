using Sfs2X.Core;
using Sfs2X.Entities;

namespace Sam
{
	/// <summary>
	/// s-actorRotated: the room's "actor" thinks next; on this client's turn its buttons unlock, Pass
	/// only when there is a play to answer.
	/// </summary>
	public class SAMRotatePlayerResponse
	{
		public static void RunMessage (BaseEvent evt, SAMGameScene scene)
		{
			User actor = SAMRoomUtils.GetActor ("OnRotatePlayer");
			int localPosition = SAMUserUtils.GetLocalPosition (actor);
			if (localPosition > -1) {
				scene.AvatarController.StartThinking (localPosition, 0, Context.GetGroupThinkingTimeByGroup (Context.currentGroupIndex), true, null, actor);
			}
			if (actor != null && actor.IsItMe) {
				scene.lockPlayFlag = false;
				scene.EnablePlayPassAction (false, ((SAMCardController)scene.CardController).EvalueResult != null);
			}
		}
	}
}
