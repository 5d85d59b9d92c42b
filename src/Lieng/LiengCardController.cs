/*
 * Manages card objects across the deck grid and the grid for each seat. Cards are reused rather
 * than recreated: GetBackCardFromDeck pulls the deck's first card, resets it face-down and fully
 * opaque, and creates a new card only when the deck is empty. RepaintCard rebuilds the table in a
 * fixed order. All seat cards go back to the deck and the deck is repositioned. The local player's
 * cards are placed into seat 0 from a '-'-separated user property. Every other seated player gets
 * three back cards, and then the deck is hidden.
 */
using System.Collections.Generic;
using Sfs2X.Entities;
using UnityEngine;
using Sfs2X.Entities.Data;

namespace Lieng
{
	public class LiengCardController : Casino.CasinoCardController
    {
        GameScene _liengGameScene;

        protected override GameScene GameScene
        {
            get
            {
                if (_liengGameScene == null)
                {
                    _liengGameScene = GetComponent<LiengGameScene>();
                }
                return _liengGameScene;
            }
        }

        public void Init36Card()
        {
            // The deck starts with 36 back cards; GetBackCardFromDeck adds more if it runs out.
            for (int i = 0; i < 36; i++)
            {
                deckContainerScript.AddBackCard(cardPrefab, OnPressCard);
            }
        }

        public GameObject GetBackCardFromDeck()
        {
            // Takes the deck's first card; the null branch covers an empty deck.
            GameObject cardObj = deckContainerScript.GetCard(0);
            if (cardObj == null)
            {
                cardObj = deckContainerScript.AddBackCard(cardPrefab, OnPressCard);
            }
            else
            {
                cardObj.GetComponent<LiengCard>().FlipBack();
				// Restores full opacity, undoing the 0.5 alpha that FoldCard applies to folded
				// hands.
				cardObj.transform.FindChild ("Sprite").GetComponent<UISprite> ().alpha = 1.0f;
            }
            return cardObj;
        }

        public GameObject GetBackCardFromDeck(UILiengGrid containerScript)
        {
            GameObject cardObj = containerScript.GetCard(0);
            if (cardObj == null)
            {
                cardObj = containerScript.AddBackCard(cardPrefab, OnPressCard);
            }
            else
            {
                cardObj.GetComponent<LiengCard>().FlipBack();
            }
            // Unlike the parameterless overload, opacity is reset on both a reused card and a
            // newly created card.
            cardObj.transform.FindChild("Sprite").GetComponent<UISprite>().alpha = 1f;
            return cardObj;
        }

        public void PlayCards(List<LiengCard> cardList)
        {
        }

        public void PlayCards(int posiotionIndex, string selectedCard)
        {
        }

        public void FlipCards(int posiotionIndex)
        {
            foreach (LiengCard card in cardContainerScripts[posiotionIndex].GetCardList())
            {
                card.FlipCard();
            }
        }

        public void setCards(int posiotionIndex, string[] Cards)
        {
            // Cards must hold at least as many entries as the seat grid holds cards, because
            // Cards[i] is read for each card; extra entries are ignored.
            for (int i = 0; i < cardContainerScripts[posiotionIndex].GetCardList().Count; i++)
            {
                LiengCard c = (LiengCard)cardContainerScripts[posiotionIndex].GetCardList()[i];
                c.SetCard(Cards[i]);
            }
        }

        public void SetOpenCards(int posiotionIndex, string[] Cards)
        {
            // Same indexing rule as setCards, but each value is applied through SetOpenCard.
            for (int i = 0; i < cardContainerScripts[posiotionIndex].GetCardList().Count; i++)
            {
                LiengCard c = (LiengCard)cardContainerScripts[posiotionIndex].GetCardList()[i];
                c.SetOpenCard(Cards[i]);
            }
        }

        public void FlipAllCards()
        {
            for (int i = 0; i < cardContainerScripts.Length; i++)
            {
                foreach (LiengCard card in cardContainerScripts[i].GetCardList())
                {
                    card.FlipCard();
                }
            }
        }

        public override void RemoveCardOnLeaveRoom(int _pos)
        {
            // With fewer than two users left in the room, every seat is cleared; for example, when
            // one user remains, all grids are emptied. Otherwise only the leaving seat's cards are
            // removed.
            if (RoomUtils.GetUserList().Count < 2)
            {
                for (int i = 0; i < cardContainerScripts.Length; i++)
                {
                    cardContainerScripts[i].RemoveAllChild();
                }
            }
            else
            {
                cardContainerScripts[_pos].RemoveAllChild();
            }
        }

        public void DestroyAllCard()
        {
            for (int i = 0; i < cardContainerScripts.Length; i++)
            {
                cardContainerScripts[i].RemoveAllChild();
            }
        }

        public void DestroyCard(int _pos)
        {
            cardContainerScripts[_pos].RemoveAllChild();
        }

        public void OnPressCard(Casino.CasinoCard casinoCard, bool isPressed)
        {
        }

        public List<LiengCard> GetCardList(int index)
        {
            return ((UILiengGrid)cardContainerScripts[index]).GetCardList();
        }

        public void FoldCard(int _localPosition) {
			// Out-of-range positions, including -1 for an unseated user, are ignored.
			if (_localPosition < cardContainerScripts.Length && _localPosition >= 0) {
				foreach (Casino.CasinoCard card in cardContainerScripts[_localPosition].GetCardList()) {
					// Dims the first child sprite of each card to half opacity to mark the hand as
					// folded.
					card.transform.GetChild(0).GetComponent<UISprite>().alpha = 0.5f;
					Debug.Log("<color=green>CARD NAME: </color>" + card.name + "=======<color=yellow>CHILD NAME: </color>" + card.transform.GetChild(0).GetComponent<UISprite>().spriteName);
				}
			}
		}

        public bool ResetPressedCards()
        {
            return true;
        }

        public void ResetDeckCards()
        {
            List<LiengCard> deckCardList = ((UILiengGrid)deckContainerScript).GetCardList();
            // Depth is assigned as 1, 2, 3 and so on in deck list order before the deck is
            // repositioned.
            int count = 1;
            foreach (LiengCard card in deckCardList)
            {
                card.FlipBack();
                card.SetDepth(count++);
            }
            deckContainerScript.Reposition();
        }

        public void MoveHistoryCardToDeck()
        {
            deckContainerScript.Reposition();
        }

        public void MoveHoldCardToDeck()
        {
			Debug.Log ("MoveHoldCardToDeck");
            // The foreach cast expects every seat container to be a UILiengGrid.
            foreach (UILiengGrid containerScript in cardContainerScripts)
            {
                containerScript.MoveToOtherGrid(deckContainerScript);
            }
        }

        public void MoveHoldCardToDeck(int localPosition)
        {
			Debug.Log ("MoveHoldCardToDeck  localPosition:" + localPosition);
			// Negative positions, meaning an unseated user, are skipped.
			if (localPosition >= 0) {
				cardContainerScripts [localPosition].MoveToOtherGrid (deckContainerScript);
			}
        }

		public void RepaintMeHoldCard()
		{
			string cardList = LiengUserUtils.GetListCardProperties(SmartFoxConnection.Connection.MySelf);
			// An empty or missing card property leaves seat 0 untouched.
			if (!string.IsNullOrEmpty(cardList))
			{
                string[] cards = cardList.Split('-');
                for (int i = 0; i < cards.Length; i++)
                {
                    // Each card is reused from the deck, given its value and a depth equal to its
                    // index, then parented into seat 0, the local player's grid.
                    LiengCard c = (GetBackCardFromDeck()).GetComponent<LiengCard>();
                    c.SetCard(cards[i]);
                    c.SetDepth(i);
                    cardContainerScripts[0].AddAsparent(c);
                }
            }	
		}

        public void RepaintOtherHoldCard()
        {
            List<User> userList = LiengRoomUtils.GetUserList();
            if (userList != null)
            {
                int localPosition = 0;

				for (int i = 0; i < userList.Count; i++)
                {
                    if (!userList[i].IsItMe)
                    {
                        localPosition = LiengUserUtils.GetLocalPosition(userList[i]);
                        // Each opponent gets three back cards; the seat check inside the loop
                        // skips unseated users entirely.
                        for (int j = 0; j < 3; j++)
                        {

							if (localPosition > -1) {
								LiengCard c = (GetBackCardFromDeck()).GetComponent<LiengCard>();
								cardContainerScripts [localPosition].AddToGrid(c);
							}
						}
                    }
                }
                // All grids are force-repositioned once after dealing, not once per card.
                for (int i = 0; i < cardContainerScripts.Length; i++)
                {
                    cardContainerScripts[i].ForceReposition();
                }
            }
        }

        public override void RepaintCard(string debug)
        {
            // Order matters: emptying the seats first refills the deck, so the deals that follow
            // reuse its cards instead of creating new ones.
            MoveHoldCardToDeck();
            MoveHistoryCardToDeck();
            RepaintMeHoldCard();
            RepaintOtherHoldCard();
            SetDeckActive(false);
        }
    }
}
