/*
 * A grid of cards for one seat or for the deck, with helpers that return its children as LiengCard
 * components. After each reposition the first three cards get fixed offsets of 15, -15 and -45,
 * applied with or without smoothing. When isEndOfgame is set, every card is also made opaque and
 * turned face-down.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lieng
{
    [AddComponentMenu("NGUI/Interaction/LiengGrid")]
    public class UILiengGrid : Casino.UICasinoGrid
    {
        public bool isEndOfgame = false;

        public List<LiengCard> GetCardList()
        {
            List<LiengCard> cardList = new List<LiengCard>();
            foreach (Transform child in GetChildList())
            {
                cardList.Add(child.GetComponent<LiengCard>());
            }
            return cardList;
        }

        public List<LiengCard> GetCardList(string selectedCard)
        {
            // Keeps the children whose rank-suit string appears among the '-'-separated names.
            List<string> cardName = new List<string>(selectedCard.Split('-'));
            List<LiengCard> cardList = new List<LiengCard>();
            foreach (Transform child in GetChildList())
            {
                LiengCard c = child.GetComponent<LiengCard>();
                if (cardName.Contains(c.GetRankSuit()))
                {
                    cardList.Add(c);
                }
            }
            return cardList;
        }

        public List<LiengCard> GetCardListFromBackCard(string selectedCard)
        {
            // Assigns names to children in order. With two names and three children, the first two
            // children get the names and only they are returned; extra names are ignored.
            List<string> cardName = new List<string>(selectedCard.Split('-'));
            List<LiengCard> cardList = new List<LiengCard>();
            foreach (Transform child in GetChildList())
            {
                LiengCard c = child.GetComponent<LiengCard>();
                if (cardName.Count > 0)
                {
                    cardList.Add(c);
                    c.SetCard(cardName[0]);
                    cardName.RemoveAt(0);
                }
            }
            return cardList;
        }

        protected override void OnGridReposition()
        {
            base.OnGridReposition();
            List<Transform> childList = GetChildList();
            for (int i = 0; i < childList.Count; i++)
            {
				// Only children 0 to 2 get an offset; any further children keep the placement from
				// the base reposition.
				if (animateSmoothly)
				{
					if (i == 0)
					{
						childList[i].GetComponent<LiengCard>().CalculateCardSmooth(15);
					}
					if (i == 1)
					{
						childList[i].GetComponent<LiengCard>().CalculateCardSmooth(-15);
                    }
                    if (i == 2)
                    {
                        childList[i].GetComponent<LiengCard>().CalculateCardSmooth(-45);
                    }
                }
                else
                {
                    if (i == 0)
                    {
                        childList[i].GetComponent<LiengCard>().CalculateCardNormal(15);
                    }
                    if (i == 1)
                    {
                        childList[i].GetComponent<LiengCard>().CalculateCardNormal(-15);
                    }
                    if (i == 2)
                    {
                        childList[i].GetComponent<LiengCard>().CalculateCardNormal(-45);
                    }
                }
            }
            if (isEndOfgame)
            {
                foreach (LiengCard card in GetCardList())
                {
                    card.sprite.alpha = 1.0f;
                    card.FlipBack();
                }
            }
        }
	}
}
