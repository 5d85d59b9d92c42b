using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Sam
{
	/// <summary>
	/// s-endGame {ids, cards, ranks, instantWin}: the cards left in each hand and each player's
	/// place (1 to 4), in the order of ids; instantWin 1 shows the instant win at first place.
	/// </summary>
	public class SAMEndGameResponse
	{
		private static readonly string[] rankImages = {
			SAMImagePathUtils.FolderEndGame.FIRST,
			SAMImagePathUtils.FolderEndGame.SECOND,
			SAMImagePathUtils.FolderEndGame.THIRD,
			SAMImagePathUtils.FolderEndGame.FOURTH,
		};

		public static void RunMessage (BaseEvent evt, SAMGameScene scene)
		{
			ISFSObject data = (ISFSObject)evt.Params ["params"];
			int[] ids = data.GetIntArray ("ids");
			string[] cards = data.GetUtfStringArray ("cards");
			int[] ranks = data.GetIntArray ("ranks");
			bool isInstantWin = data.GetInt ("instantWin") == 1;
			scene.AvatarController.StopThinking ("OnEndGame");
			scene.EnablePlayPassAction (false, false);
			for (int i = 0; i < ids.Length; i++) {
				int localPosition = SAMUserUtils.GetLocalPosition (SAMRoomUtils.GetUser (ids [i]));
				if (localPosition < 0) {
					continue;
				}
				if (localPosition > 0 && cards [i] != string.Empty) {
					((UISAMGrid)scene.CardController.GetCardContainer (localPosition)).GetCardListFromBackCard (cards [i]);
				}
				scene.AvatarController.ShowImageRank (localPosition, rankImages [ranks [i] - 1]);
				if (isInstantWin && ranks [i] == 1) {
					scene.AvatarController.ShowTooltip (localPosition, SAMLanguage.INSTANT_WIN_TEXT);
				}
			}
			if (isInstantWin) {
				((SAMParticleController)scene.ParticleController).PlayInstantWin ();
			}
		}
	}
}
