using System;
using Sfs2X.Core;
using Sfs2X.Entities;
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
			User user = SAMRoomUtils.GetUser (data.GetInt ("sfsId"));
			int localPosition = SAMUserUtils.GetLocalPosition (user);
			string cards = data.GetUtfString ("data");
			if (user.IsItMe && !string.IsNullOrEmpty (cards)) {
				// The hand kept for repaints loses the cards the server took.
				string[] played = cards.Split ('-');
				string[] hand = SAMUserUtils.GetListCardProperty (user).Split ('-');
				SAMUserUtils.SetListCardProperty (user, string.Join ("-", Array.FindAll (hand, c => Array.IndexOf (played, c) < 0)));
			}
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
