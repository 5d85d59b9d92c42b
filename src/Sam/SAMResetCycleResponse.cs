using Sfs2X.Core;

namespace Sam
{
	/// <summary>
	/// s-resetCycle: everybody passed, so a new round starts and any valid set may be played.
	/// </summary>
	public class SAMResetCycleResponse
	{
		public static void RunMessage (BaseEvent evt, SAMGameScene scene)
		{
			((SAMCardController)scene.CardController).EvalueResult = null;
			((SAMCardController)scene.CardController).MoveHistoryCardToDeck ();
			scene.AvatarController.ClearAllFold ();
		}
	}
}
