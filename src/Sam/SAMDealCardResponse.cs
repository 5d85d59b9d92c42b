using Casino;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Sam
{
	/// <summary>
	/// s-dealCard {card}: this client's hand face up; the others get their "cardCount" backs.
	/// </summary>
	public class SAMDealCardResponse
	{
		public static void RunMessage (BaseEvent evt, SAMGameScene scene)
		{
			ISFSObject data = (ISFSObject)evt.Params ["params"];
			SAMUserUtils.SetListCardProperty (SmartFoxConnection.Connection.MySelf, data.GetUtfString ("card"));
			MusicManager.instance.PlaySound (CasinoAudioClipName.soundDealCard);
			((SAMCardController)scene.CardController).EvalueResult = null;
			scene.CardController.RepaintCard ("OnDealCard");
		}
	}
}
