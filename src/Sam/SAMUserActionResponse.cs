using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Sam
{
	/// <summary>
	/// b-user-action {sfsId, data}: a player played the cards in data, or passed when there is none.
	/// This client's own play is already on the table.
	/// </summary>
	public class SAMUserActionResponse
	{
		public static void RunMessage (BaseEvent evt, SAMGameScene scene)
		{
			ISFSObject data = (ISFSObject)evt.Params ["params"];
			int localPosition = SAMUserUtils.GetLocalPosition (SAMRoomUtils.GetUser (data.GetInt ("sfsId")));
			string cards = data.GetUtfString ("data");
			if (string.IsNullOrEmpty (cards)) {
				scene.AvatarController.ShowFold (localPosition, true);
			} else if (localPosition == 0 && scene.playedCardFlag) {
				scene.playedCardFlag = false;
			} else {
				((SAMCardController)scene.CardController).PlayCards (localPosition, cards);
				scene.CardController.RepositionCardContainer (localPosition);
			}
		}
	}
}
