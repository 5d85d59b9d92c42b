/*
 * Runs the SAM table. It routes server extension commands to response handlers, drives the play,
 * pass, sort and call buttons, and sends the matching requests. Its card, avatar, particle and
 * chip controllers are looked up lazily on the same GameObject, and the card controller is cast to
 * SAMCardController for game-specific calls. lockPlayFlag is set when the player plays or folds,
 * so that these actions cannot fire twice. InitScene must run first so that the selection list and
 * the 52 reusable cards exist.
 */
using System.Collections.Generic;
using Casino;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;

namespace Sam
{	
	public sealed class SAMGameScene : CasinoGameScene
	{
		public UIButton playUIButton = null;
		public UIButton passUIButton = null;
		public UIButton sortUIButton = null;
		public GameObject samWidget;
		public TimerController timerController;

		/// <summary>
		/// Each controller below is fetched from this GameObject on first use and cached; a missing
		/// component is looked up again on later calls.
		/// </summary>
		private CasinoCardController _cardControler;
		public override CasinoCardController CardController {
			get {
				if (_cardControler == null) {
					_cardControler = GetComponent<SAMCardController> ();
				}
				return _cardControler;
			}
		}

		private CasinoAvatarController _avatarControler;
		public override CasinoAvatarController AvatarController {
			get {
				if (_avatarControler == null) {
					_avatarControler = GetComponent<SAMAvatarController> ();
				}
				return _avatarControler;
			}
		}

		private CasinoParticleController _particlesController;
		public override CasinoParticleController ParticleController {
			get {
				if (_particlesController == null) {
					_particlesController = GetComponent<SAMParticleController> ();
				}
				return _particlesController;
			}
		}

		private CasinoChipController _chipController;
		public override CasinoChipController ChipController {
			get {
				if (_chipController == null) {
					_chipController = GetComponent<SAMChipController> ();
				}
				return _chipController;
			}
		}

		/// <summary>
		/// Four seats, which matches the four seat containers that SAMCardController repositions.
		/// </summary>
		public override int TotalSeat {
			get {
				return 4;
			}
		}
		/// <summary>
		/// Set on play or fold; it blocks a second play and stops OnPressCard from re-enabling the
		/// buttons.
		/// </summary>
		public bool lockPlayFlag = false;
		/// <summary>
		/// Set when the local player plays and cleared on resume.
		/// </summary>
		public bool playedCardFlag = false;

		protected override void OnResume ()
		{
			base.OnResume ();
			playedCardFlag = false;
		}

		#region override CasinoGameScene
		protected override void OnDealCard (BaseEvent evt)
		{
			// Pending animations are completed before the deal is handled, so the deal starts from
			// settled card positions.
			this.AnimationDictionary.ForceCompleteAnimation ();
			SAMDealCardResponse.RunMessage (evt, this);
		}

		protected override void OnRotatePlayer (BaseEvent evt)
		{
			// The turn timer and the call widget are hidden before the rotation is handled.
			timerController.StopRaising ("OnRotatePlayer");
			samWidget.SetActive (false);
			SAMRotatePlayerResponse.RunMessage (evt, this);
		}

		protected override void OnUserAction (BaseEvent evt)
		{
			SAMUserActionResponse.RunMessage (evt, this);
		}

		protected void OnPunish (BaseEvent evt)
		{
			SAMPunishResponse.RunMessage (evt, this);
		}

		protected void OnSubPunish (BaseEvent evt)
		{
			SAMSubPunishResponse.RunMessage (evt, this);
		}

		protected override void OnEndGame (BaseEvent evt)
		{
			SAMEndGameResponse.RunMessage (evt, this);
		}

		protected override void OnStartGame (BaseEvent evt)
		{
		}

		/// <summary>
		/// Starts the thinking animation with the values 1f and 15f. The sort button and call
		/// widget are shown only if the local player has a seat and holds cards.
		/// </summary>
		private void OnShowCallSam (BaseEvent evt)
		{
			SAMAvatarController samAvatar = this.gameObject.GetComponent<SAMAvatarController> ();

			samAvatar.StartThinkingSam (1f, 15f);

			// check my card aviable
			int localPosition = SAMUserUtils.GetLocalPosition (smartFox.MySelf);
			if (localPosition > -1 && CardController.GetCardContainer (localPosition).GetCardList ().Count > 0) {
				sortUIButton.gameObject.SetActive (true);

				// show widget call sam
				samWidget.SetActive (true);
			}
		}

		/// <summary>
		/// Stops the thinking animation over the user who answered. A flag of 1 also hides the
		/// widget and stops the thinking animation at position -1.
		/// </summary>
		private void OnCallSam (BaseEvent evt)
		{
			// hide thinking animation 
			ISFSObject param = (ISFSObject)evt.Params ["params"];
			int sfsId = param.GetInt ("sfsId");
			SAMAvatarController samAvatar = this.gameObject.GetComponent<SAMAvatarController> ();
			int localPosition = SAMUserUtils.GetLocalPosition (SAMRoomUtils.GetUser (sfsId));
			samAvatar.StopThinkingSam (localPosition, "huy sam");

			int flag = param.GetInt (SamParams.CALL_SAM);
			if (flag == 1) {
				// hide widget call sam
				samWidget.SetActive (false);

				// tat thinking animation tren chinh minh
				samAvatar.StopThinkingSam (-1, string.Empty);
			}
			UnityEngine.Debug.Log ("OnCallSam: id=" + param.GetInt ("sfsId") + " ,baosam= " + flag);
		}

		public override void OnExtensionResponse (BaseEvent evt)
		{
			ISFSObject param = (ISFSObject)evt.Params ["params"];
			string cmd = (string)evt.Params ["cmd"];
			Debug.Log ("cmd: " + cmd + " OnExtensionResponse" + param.GetDump ());
			// Five SAM-specific commands are handled here, and any other command falls back to the
			// base scene.
			switch (cmd) {
			case "s-resetCycle":
				OnResetCycle (evt);
				break;
			case "s-punish":
				OnPunish (evt);
				break;
			case "s-sub-punish":
				OnSubPunish (evt);
				break;
			case "s-call-sam":
				OnCallSam (evt);
				break;
			case "s-show-call-sam":
				OnShowCallSam (evt);
				break;
			default:
				base.OnExtensionResponse (evt);
				break;
			}
		}

		private void OnResetCycle (BaseEvent evt)
		{	
			SAMResetCycleResponse.RunMessage (evt, this);
		}

		public override void InitScene ()
		{
			base.InitScene ();

			// Clears the local card property, creates the selection list and the 52 deck cards,
			// then hides play and pass; this must happen before any card can be pressed.
			SAMUserUtils.SetListCardProperty (SmartFoxConnection.Connection.MySelf, string.Empty);
			((SAMCardController)CardController).CardSelected = new List<SAMCard> ();
			((SAMCardController)CardController).Init52Card ();
			EnablePlayPassAction (false, false);
		}

		/// <summary>
		/// Shows the title and the bet for the current chip group on two lines.
		/// </summary>
		public override string TableInfo {
			get {
				int bet = Context.GetBetRoomChipByGroup (Context.currentGroupIndex);
				return "SÂM" + "\n" + Language.BET + ": " + bet;
			}
		}

		public override void RepaintScene (string debug)
		{
			base.RepaintScene (debug);
			// After the base repaint, play is switched off while pass keeps its state, and pooled
			// chips are returned.
			EnablePlayPassAction (false, passUIButton.isEnabled);
			HideChipSpawn ();
		}

		#endregion
		#region Action button
		public void OnClickSamButton ()
		{
			samWidget.SetActive (false);
			SendSamRequest ();
		}

		public void OnClickCancelSamButton ()
		{
			samWidget.SetActive (false);
			SendCancelSamRequest ();
		}

		/// <summary>
		/// Both buttons are disabled before the fold is sent, and play is locked so that the
		/// selection cannot be sent afterwards.
		/// </summary>
		public void OnClickPassButton ()
		{
			UnityEngine.Debug.Log ("OnClickPassButton");
			EnablePlayPassAction (false, false);
			SendFoldRequest ("0:Click Pass");
			AvatarController.StopThinking ("OnClickPassButton");
			lockPlayFlag = true;
		}

		/// <summary>
		/// Clears the selection and advances the hand's sort mode through default, straight, pair
		/// and back to default. Pass is requested as enabled, but it only shows on the local
		/// player's turn.
		/// </summary>
		public void OnClickSortButton ()
		{
			UnityEngine.Debug.Log ("OnClickSortButton");
			((SAMCardController)CardController).CardSelected.Clear ();
			EnablePlayPassAction (false, true);
			((UISAMGrid)CardController.GetCardContainer (0)).SortPosition ();
		}

		public void OnClickPlayButton ()
		{
			// The lock is set before anything is sent, so a second click does nothing.
			if (lockPlayFlag) {
				UnityEngine.Debug.Log ("Locking Play Button");
				return;
			}
			EnablePlayPassAction (false, false);
			lockPlayFlag = true;
			User actor = SAMRoomUtils.GetActor ("OnClickPlayButton");
			if (actor != null && actor.IsItMe) {
				MusicManager.instance.PlaySound (CasinoAudioClipName.soundDealCard);
				// PlayCards moves the selection into history1 and sets EvalueResult.
				// SendPlayCardRequest reads CardSelected, so it must run before the list is
				// cleared.
				playedCardFlag = true;
				((SAMCardController)CardController).PlayCards (((SAMCardController)CardController).CardSelected);
				CardController.RepositionCardContainer (0);
				SendPlayCardRequest ();
				((SAMCardController)CardController).AddSelectToHistory ();
				((SAMCardController)CardController).CardSelected.Clear ();
				AvatarController.StopThinking ("OnClickPlayButton");
			} else {
				UnityEngine.Debug.Log ("OnClickPlayButton Actor Error");
			}
		}

		#endregion

		#region Clear
		/// <summary>
		/// Every hand and history card goes back to the deck and is reset, so the next deal starts
		/// from a full stack.
		/// </summary>
		public override void ClearAfterGameEnding ()
		{
			base.ClearAfterGameEnding ();
			SAMUserUtils.SetListCardProperty (SmartFoxConnection.Connection.MySelf, string.Empty);
			((SAMCardController)CardController).MoveHoldCardToDeck ();
			((SAMCardController)CardController).MoveHistoryCardToDeck ();
			((SAMCardController)CardController).ResetDeckCards ();

			HideChipSpawn ();
		}

		public void HideChipSpawn ()
		{
			ChipController.chipSpawn.ReturnPooledObject ();
		}

		/// <summary>
		/// Clears the table the same way as at game end, minus the chip cleanup.
		/// </summary>
		public override void ClearAtStartGame ()
		{
			base.ClearAtStartGame ();
			((SAMCardController)CardController).MoveHoldCardToDeck ();
			((SAMCardController)CardController).MoveHistoryCardToDeck ();
			((SAMCardController)CardController).ResetDeckCards ();
		}
		#endregion

		#region Button enable
		/// <summary>
		/// Buttons are enabled only on the local player's turn. Both are shown if either is enabled
		/// and both are hidden otherwise, while sort is shown with them and never hidden here. For
		/// example, (false, true) on my turn shows both buttons with only pass clickable.
		/// </summary>
		public void EnablePlayPassAction (bool isPlayEnabled, bool isPassEnabled)
		{
			User actor = SAMRoomUtils.GetActor ("EnablePlayPassAction");
			bool isMyPlay = actor != null && actor.IsItMe && isPlayEnabled;
			bool isMyPass = actor != null && isPassEnabled && actor.IsItMe;

			playUIButton.isEnabled = isMyPlay;
			passUIButton.isEnabled = isMyPass;

			bool isShow = isMyPlay || isMyPass;
			playUIButton.gameObject.SetActive (isShow);
			passUIButton.gameObject.SetActive (isShow);

			if (isShow) {
				sortUIButton.gameObject.SetActive (true);
			}
		}
		#endregion

		#region request
		/// <summary>
		/// Sends the fold request.
		/// </summary>
		/// <param name="debug">Debug.</param>
		public void SendFoldRequest (string debug)
		{
			User actor = SAMRoomUtils.GetActor ("Fold");
			// The fold is sent only when the local player is the actor, is seated at position 0,
			// and more than one player is in the room; otherwise nothing happens.
			if (actor != null && actor.IsItMe && actor.IsPlayer && SAMUserUtils.GetLocalPosition (actor) == 0 && RoomUtils.GetPlayerCount () > 1) {
				((SAMCardController)CardController).ClearCardSelected ();
				EnablePlayPassAction (false, false);
				CardController.RepositionCardContainer (0);
				SAMUserActionRequest.SendMessage (new SFSObject ());
				lockPlayFlag = true;
				AvatarController.ShowFold (0, true);
			}
		}

		/// <summary>
		/// Answers the call prompt with a flag of 0 under the CALL_SAM task; SendSamRequest sends
		/// the same message with 1.
		/// </summary>
		public void SendCancelSamRequest ()
		{
			SFSObject param = new SFSObject ();
			param.PutInt ("sfsId", SmartFoxConnection.Connection.MySelf.Id);
			param.PutInt ("task", SAMTask.CALL_SAM);
			param.PutInt (SamParams.CALL_SAM, 0);

			SAMRoomCommandRequest.SendMessage (param);
		}

		public void SendSamRequest ()
		{
			SFSObject param = new SFSObject ();
			param.PutInt ("sfsId", SmartFoxConnection.Connection.MySelf.Id);
			param.PutInt ("task", SAMTask.CALL_SAM);
			param.PutInt (SamParams.CALL_SAM, 1);

			SAMRoomCommandRequest.SendMessage (param);
		}

		public void SendPlayCardRequest ()
		{
			// Sends the deduplicated, sorted selection string under 'data'; an empty selection
			// sends an empty string.
			string selectedCard = ((SAMCardController)CardController).GetSelectedCard ();

			SFSObject param = new SFSObject ();
			param.PutUtfString ("data", selectedCard);
			SAMUserActionRequest.SendMessage (param);
		}
		#endregion

		public override bool IsPlaying ()
		{
			// A seated player counts as playing while holding cards, or whenever the game state is
			// anything other than waiting.
			bool hasCard = SAMUserUtils.GetCardCount (SmartFoxConnection.Connection.MySelf) > 0;
			return (hasCard || RoomUtils.GetGameState () != JokerEnum.ClientGameState.GS_IN_GAME_WAITING) && SmartFoxConnection.Connection.MySelf.IsPlayer;
		}
	}	
}
