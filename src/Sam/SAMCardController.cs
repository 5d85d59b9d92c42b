/*
 * Moves SAM cards between the local hand, the opponent seat grids, a shared deck grid and two
 * history grids, and tracks the local player's card selection. Cards are reused rather than
 * created: history1 holds the latest played set and history2 the one before, and each play shifts
 * history2 back into the deck and history1 into history2. A card press updates CardSelected, may
 * auto-complete a suggested set that beats EvalueResult, and then enables or disables the play
 * button through SAMGameScene. RepaintCard rebuilds the whole table from room and user properties.
 * GetSelectedCard turns the selection into the dash-separated string that the play request sends.
 */
using System;
using System.Collections.Generic;
using Casino;
using Sfs2X.Entities;
using UnityEngine;

namespace Sam
{
	/// <summary>Sam casino card controller.</summary>
	public class SAMCardController : CasinoCardController
	{
		/// <summary>
		/// Looked up lazily on the same GameObject and cached; until a SAMGameScene is found, the
		/// lookup repeats on every access.
		/// </summary>
		private GameScene _samGameScene;
		protected override GameScene GameScene
		{
			get {
				if (_samGameScene == null) {
					_samGameScene = GetComponent<SAMGameScene> ();
				}
				return _samGameScene;
			}
		}

		/// <summary>
		/// history1 shows the most recently played set and history2 the set before it; PlayCards
		/// shifts cards from one to the other.
		/// </summary>
		[SerializeField] private UISAMGrid history1CardScript;
		[SerializeField] private UISAMGrid history2CardScript;

		// information for suggestion
		private SAMEvalueResult _evalueResult;
		private List<SAMCard> _cardSelected;

		/// <summary>
		/// The set played last, assigned by PlayCards. It stays null until a set has been played,
		/// which turns off the suggestion path in OnPressCard.
		/// </summary>
		public SAMEvalueResult EvalueResult {
			get {
				return _evalueResult;
			}
			set {
				this._evalueResult = value;
			}
		}

		/// <summary>
		/// Cards the local player has selected, in selection order. It can hold duplicates, which
		/// GetSelectedCard removes, and stays null until SAMGameScene.InitScene assigns a list.
		/// </summary>
		public List<SAMCard> CardSelected {
			get {
				return _cardSelected;
			}
			set {
				this._cardSelected = value;
			}
		}

		/// <summary>
		/// Fills the deck grid with 52 back-facing cards so that deals and repaints can reuse them.
		/// </summary>
		public void Init52Card ()
		{
			for (int i = 0; i < 52; i++) {
				this.deckContainerScript.AddBackCard (cardPrefab, OnPressCard);
			}
		}

		/// <summary>
		/// Index 0 is the local player's hand and the other indices are opponent seats; the cast
		/// fails if that container is not a UISAMGrid.
		/// </summary>
		public List<SAMCard> GetCardList (int index)
		{
			UISAMGrid grid = ((UISAMGrid)cardContainerScripts [index]);
			return grid.GetCardList ();
		}

		/// <summary>
		/// Takes the first card of the deck grid and resets it. If the deck is empty, a new back
		/// card is created there, so callers always get a card; for example, a 53rd request after
		/// all 52 are out adds a fresh one.
		/// </summary>
		public GameObject GetBackCardFromDeck ()
		{
			GameObject card = this.deckContainerScript.GetCard (0);
			if (card == null) {
				card = this.deckContainerScript.AddBackCard (cardPrefab, OnPressCard);
			} else {
				SAMCard samCard = card.GetComponent<SAMCard> ();
				samCard.ResetCard ();
			}
			return card;
		}

		/// <summary>
		/// Works like the deck version but on any grid, and a reused card is only flipped back
		/// instead of fully reset.
		/// </summary>
		public GameObject GetBackCardFromDeck (UICasinoGrid containerScript)
		{
			GameObject card = containerScript.GetCard (0);
			if (card == null) {
				card = containerScript.AddBackCard (cardPrefab, OnPressCard);
			} else {
				SAMCard samCard = card.GetComponent<SAMCard> ();
				samCard.FlipBack ();
			}
			return card;
		}

		public void PlayCards (List<SAMCard> cardList)
		{
			// The set played last is the one the next play must beat.
			EvalueResult = new SAMEvalueResult (cardList);
			// The order matters: history2 is emptied into the deck before history1 moves into
			// history2, otherwise the two older sets would end up mixed in one grid.
			history2CardScript.MoveToOtherGrid (this.deckContainerScript);
			deckContainerScript.Reposition ();
			history1CardScript.MoveToOtherGrid (history2CardScript);
			for (var i = 0; i < cardList.Count; i++) {
				history1CardScript.AddToGrid (cardList [i]);
			}
			history1CardScript.Reposition ();
			history2CardScript.Reposition ();
		}

		/// <summary>
		/// Position 0 picks the named cards out of the local hand. Other seats hold only face-down
		/// cards, so the first N cards of that grid are relabelled with the N played codes; a
		/// two-card string played from seat 2 relabels the first two back cards of grid 2.
		/// </summary>
		public void PlayCards (int posiotionIndex, string selectedCard)
		{
			if (posiotionIndex == 0) {
				List<SAMCard> samCards = ((UISAMGrid)cardContainerScripts [0]).GetCardList (selectedCard);
				this.PlayCards (samCards);
			} else {
				List<SAMCard> samCards = ((UISAMGrid)cardContainerScripts [posiotionIndex]).GetCardListFromBackCard (selectedCard);
				this.PlayCards (samCards);
			}
		}

		/// <summary>
		/// Only press events act, and a release with isPressed false is ignored. After the pressed
		/// card is toggled, a first pick may auto-select a suggested set; otherwise the selection
		/// is checked directly against the hand.
		/// </summary>
		public void OnPressCard (CasinoCard casinoCard, bool isPressed)
		{
			SAMCard card = (SAMCard)casinoCard;

			if (isPressed) {
				bool isSelected = card.ToggleSelect ();
				if (isSelected) {
					CardSelected.Add (card);
				} else {
					CardSelected.Remove (card);
				}

				// check suggestion
				bool isValid = false;
				bool enabledSuggestion = VPConfigUtils.TURN_ON_SUGGESTION == 1;
				// Suggestions run only for the first card picked, when they are switched on in the
				// config and there is a previous set to beat.
				if (isSelected && enabledSuggestion && CardSelected.Count == 1 && EvalueResult != null) {
					List<SAMCard> cards = SAMSuggestionCard.getCardList (this.GetCardList (0), card, EvalueResult);
					if (cards.Count > 0) {
						// check cards list to enable play button
						foreach (SAMCard c in cards) {
							// The pressed card is already in CardSelected, so it is skipped by
							// rank and suit to avoid adding it a second time.
							if (card.RankCode == c.RankCode && card.SuitCode == c.SuitCode) {
								continue;
							}
							if (!c.isSelected) {
								c.ToggleSelect ();
							} 
							// Suggested cards that were already selected are still added here, so
							// duplicates can build up until GetSelectedCard removes them.
							CardSelected.Add (c);
						}
						isValid = true;
					} else {
						Debug.Log ("not found suggestion cards");
					}
				}
				// if can't evalue
				if (!isValid) {
					// Builds the hand minus the selection, matched by rank and suit, so that
					// CheckValid can judge the selection against the cards that would remain.
					List<SAMCard> remainCards = new List<SAMCard> ();
					// fatch current cards
					foreach (SAMCard c in GetCardList (0)) {
						// check selected
						bool isInSuggestions = false;
						foreach (SAMCard s in CardSelected) {
							if (s.RankCode == c.RankCode && s.SuitCode == c.SuitCode) {
								isInSuggestions = true;
								break;
							}
						}
						if (!isInSuggestions) {
							remainCards.Add (c);
						}
					}
					isValid = SAMHandEvaluator.CheckValid (CardSelected, _evalueResult, remainCards);
				}

				// enable playcard button
				SAMGameScene samGameScene = (SAMGameScene)this.GameScene;
				// While a play or fold is pending, lockPlayFlag stops the buttons from being
				// re-enabled; when the buttons are updated, pass keeps its current state.
				if (!samGameScene.lockPlayFlag) {
					samGameScene.EnablePlayPassAction (isValid, samGameScene.passUIButton.isEnabled);
				}
			}
		}

		public void ClearCardSelected ()
		{
			// Because isSelected is checked, a card that is listed twice is toggled off only once.
			foreach (SAMCard card in CardSelected) {
				if (card.isSelected) {
					card.ToggleSelect ();
				}
			}
			CardSelected.Clear ();
		}

		/** Reset pressed card. Return false if cards are valid. */
		public bool ResetPressedCards ()
		{
			// If the selection is still a valid play, the play button is re-enabled and the
			// selection is kept; otherwise the selection is cleared.
			List<SAMCard> remainCards = new List<SAMCard> ();
			// fatch current cards
			foreach (SAMCard c in GetCardList (0)) {
				// check selected
				bool isInSuggestions = false;
				foreach (SAMCard s in CardSelected) {
					if (s.RankCode == c.RankCode && s.SuitCode == c.SuitCode) {
						isInSuggestions = true;
						break;
					}
				}
				if (!isInSuggestions) {
					remainCards.Add (c);
				}
			}

			bool isValid = SAMHandEvaluator.CheckValid (CardSelected, _evalueResult, remainCards);

			if (isValid) {
				SAMGameScene samGameScene = (SAMGameScene)this.GameScene;
				samGameScene.EnablePlayPassAction (isValid, samGameScene.passUIButton.isEnabled);
				return false;
			}
			ClearCardSelected ();
			return true;
		}

		/// <summary>
		/// Resets every deck card and restacks their depths as 1, 2, 3 and so on in grid order.
		/// </summary>
		public void ResetDeckCards ()
		{
			List<SAMCard> cards = ((UISAMGrid)deckContainerScript).GetCardList ();
			int depth = 1;
			foreach (SAMCard card in cards) {
				card.ResetCard ();
				card.SetDepth (depth++);
			}
		}

		public void MoveHistoryCardToDeck ()
		{
			history1CardScript.MoveToOtherGrid (this.deckContainerScript);
			history2CardScript.MoveToOtherGrid (this.deckContainerScript);
			deckContainerScript.Reposition ();
		}

		/// <summary>
		/// Returns the cards of every seat, including the local hand, to the deck.
		/// </summary>
		public void MoveHoldCardToDeck ()
		{
			Debug.Log ("MoveHoldCardToDeck");
			foreach (UICasinoGrid cardContainerScript in cardContainerScripts) {
				cardContainerScript.MoveToOtherGrid (this.deckContainerScript);
			}
		}

		/// <summary>
		/// A negative localPosition means the user has no seat here, so nothing is moved.
		/// </summary>
		public void MoveHoldCardToDeck (int localPosition)
		{
			Debug.Log ("MoveHoldCardToDeck  localPosition:" + localPosition);
			if (localPosition >= 0) {
				cardContainerScripts [localPosition].MoveToOtherGrid (this.deckContainerScript);
			}
		}

		/// <summary>
		/// Rebuilds the local hand from the user's dash-separated card property, giving each card a
		/// depth equal to its index; an empty or missing property leaves the hand empty.
		/// </summary>
		public void RepaintMeHoldCard ()
		{
			string cardProperties = SAMUserUtils.GetListCardProperty (SmartFoxConnection.Connection.MySelf);
			if (!string.IsNullOrEmpty (cardProperties)) {
				string[] cardArray = cardProperties.Split ('-');
				for (int i = 0; i < cardArray.Length; i++) {
					GameObject cardObj = GetBackCardFromDeck ();
					SAMCard card = cardObj.GetComponent<SAMCard> ();
					card.SetCard (cardArray [i]);
					card.SetDepth (i);
					cardContainerScripts [0].AddAsparent (card);
				}
			}
		}

		/// <summary>
		/// History slot 0 goes into history1 with depths starting at 10, and slot 1 goes into
		/// history2 with depths starting at 0, so the latest set gets the higher depths.
		/// </summary>
		public void RepaintHistoryCard ()
		{
			Debug.Log ("RepaintHistoryCard");
			string[] history0Cards = SAMRoomUtils.GetHistoryCard (0);
			if (history0Cards != null) {
				for (int i = 0; i < history0Cards.Length; i++) {
					GameObject cardObj = GetBackCardFromDeck ();
					SAMCard card = cardObj.GetComponent<SAMCard> ();
					card.SetCard (history0Cards [i]);
					card.SetDepth (10 + i);
					card.Move (history1CardScript);
				}
				history1CardScript.ForceReposition ();
			}

			string[] history1Cards = SAMRoomUtils.GetHistoryCard (1);
			if (history1Cards != null) {
				for (int i = 0; i < history1Cards.Length; i++) {
					GameObject cardObj = GetBackCardFromDeck ();
					SAMCard card = cardObj.GetComponent<SAMCard> ();
					card.SetCard (history1Cards [i]);
					card.SetDepth (i);
					card.Move (history2CardScript);
				}
				history2CardScript.ForceReposition ();
			}
		}

		/// <summary>
		/// Each other user gets as many face-down deck cards in their seat grid as their card
		/// count; for example, a user at local position 2 with 10 cards gets 10 back cards in grid
		/// 2.
		/// </summary>
		public void RepaintOtherHoldCard ()
		{
			List<User> users = RoomUtils.GetUserList ();
			if (users != null) {
				int localPosition = 0;
				int noOfCard = 0;
				for (int i = 0; i < users.Count; i++) {
					if (!users [i].IsItMe) {
						localPosition = SAMUserUtils.GetLocalPosition (users [i]);
						noOfCard = SAMUserUtils.GetCardCount (users [i]);
						for (int j = 0; j < noOfCard; j++) {
							if (localPosition > -1) {
								cardContainerScripts [localPosition].AddToGrid (GetBackCardFromDeck ());
							}
						}
					}
				}
				// Repositions four seat containers, which matches TotalSeat in SAMGameScene.
				for (int k = 0; k < 4; k++) {
					cardContainerScripts [k].ForceReposition ();
				}
			}
		}

		public override void RepaintCard (string debug)
		{
			// All cards go back to the deck first so that the rebuild steps below can draw from
			// it.
			MoveHoldCardToDeck ();
			MoveHistoryCardToDeck ();
			RepaintMeHoldCard ();
			CardSelected.Clear ();
			RepaintOtherHoldCard ();
			SetDeckActive (false);
			RepaintHistoryCard ();
		}

		/// <summary>
		/// Removes duplicates by reference, sorts in place with CompareTo, and joins each card's
		/// rank-suit code with '-'. Three selected cards give 'x-y-z', and no selection gives an
		/// empty string.
		/// </summary>
		public string GetSelectedCard ()
		{
			// remove duplicate card
			SAMCard[] array = new SAMCard[CardSelected.Count];
			CardSelected.CopyTo (array);
			CardSelected.Clear ();
			for (int i = 0; i < array.Length; i++) {
				if (!CardSelected.Contains (array [i])) {
					CardSelected.Add (array [i]);
				}
			}

			// sort
			CardSelected.Sort ((x, y) => x.CompareTo (y));
			string selectedCard = string.Empty;
			for (int i = 0; i < CardSelected.Count; i++) {
				if (i > 0) {
					selectedCard += "-";
				}
				selectedCard += CardSelected [i].GetRankSuit ();
			}
			return selectedCard;
		}

		/// <summary>
		/// Moves each selected card into history1; it must run before CardSelected is cleared.
		/// </summary>
		public void AddSelectToHistory ()
		{
			for (int i = 0; i < CardSelected.Count; i++) {
				history1CardScript.AddToGrid (CardSelected [i]);
			}
		}

		public void ForceRepositionHistory1Card ()
		{
			history1CardScript.ForceReposition ();
		}

		public void ForceRepositionHistory2Card ()
		{
			history2CardScript.ForceReposition ();
		}

		public override void RemoveCardOnLeaveRoom (int position)
		{
			MoveHoldCardToDeck (position);
		}

		/// <summary>
		/// Returns whatever CheckCard on history1 reports for the given cards.
		/// </summary>
		public bool HasCards (string[] deckArray)
		{
			return history1CardScript.CheckCard (deckArray);
		}

		/// <summary>
		/// Replaces the selection with the bot's set for the local hand against EvalueResult. It
		/// returns false and leaves the selection untouched when no set is found.
		/// </summary>
		public bool SuggestCards ()
		{
			List<SAMCard> suggestCardList = SAMBotUtils.getCardList (GetCardList (0), EvalueResult);
			UnityEngine.Debug.Log ("suggestCardList : " + (suggestCardList != null ? suggestCardList.Count : 0));
			if (suggestCardList != null && suggestCardList.Count > 0) {
				ClearCardSelected ();
				foreach (SAMCard card in suggestCardList) {
					if (!card.isSelected) {
						card.ToggleSelect ();
					} 
					CardSelected.Add (card);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Uses the same selection logic as SuggestCards.
		/// </summary>
		public bool BotSuggestCards ()
		{
			List<SAMCard> suggestCardList = SAMBotUtils.getCardList (GetCardList (0), EvalueResult);
			UnityEngine.Debug.Log ("suggestCardList : " + (suggestCardList != null ? suggestCardList.Count : 0));
			if (suggestCardList != null && suggestCardList.Count > 0) {
				ClearCardSelected ();
				foreach (SAMCard card in suggestCardList) {
					if (!card.isSelected) {
						card.ToggleSelect ();
					} 
					CardSelected.Add (card);
				}
				return true;
			}
			return false;
		}
	}
}
