using System;
using System.Collections.Generic;
using UnityEngine;

namespace Casino
{
    /// <summary>
    /// A grid of cards: a seat's hand, a played set or the deck.
    /// </summary>
    public class UICasinoGrid : UIGrid
    {
        /// <summary>
        /// Whether the cards in this grid take touches.
        /// </summary>
        public bool hasChildBoxCollider;

        void Awake()
        {
            onReposition = OnGridReposition;
        }

        public GameObject GetCard(int index)
        {
            return transform.childCount > index ? transform.GetChild(index).gameObject : null;
        }

        public List<CasinoCard> GetCardList()
        {
            return GetChildList().ConvertAll(t => t.GetComponent<CasinoCard>());
        }

        /// <summary>
        /// Adds a new card, turned down, that tells onPress when it is pressed.
        /// </summary>
        public GameObject AddBackCard(GameObject cardPrefab, Action<CasinoCard, bool> onPress)
        {
            GameObject cardObj = NGUITools.AddChild(gameObject, cardPrefab);
            CasinoCard card = cardObj.GetComponent<CasinoCard>();
            card.FlipBack();
            card.onPress = onPress;
            Reposition();
            return cardObj;
        }

        public void AddAsparent(CasinoCard card)
        {
            card.transform.SetParent(transform);
        }

        public void AddToGrid(CasinoCard card)
        {
            AddToGrid(card.gameObject);
        }

        public void AddToGrid(GameObject cardObj)
        {
            cardObj.transform.SetParent(transform);
            Reposition();
        }

        public void MoveToOtherGrid(UICasinoGrid other)
        {
            while (transform.childCount > 0)
            {
                other.AddAsparent(transform.GetChild(0).GetComponent<CasinoCard>());
            }
            other.Reposition();
        }

        public void RemoveAllChild()
        {
            while (transform.childCount > 0)
            {
                Destroy(transform.GetChild(0).gameObject);
            }
        }

        /// <summary>
        /// Lays the cards out at once, with no smooth move.
        /// </summary>
        public void ForceReposition()
        {
            bool smooth = animateSmoothly;
            animateSmoothly = false;
            Reposition();
            animateSmoothly = smooth;
        }

        /// <summary>
        /// Whether every card of codes lies in this grid.
        /// </summary>
        public bool CheckCard(string[] codes)
        {
            List<string> held = GetCardList().ConvertAll(c => c.GetRankSuit());
            return Array.TrueForAll(codes, held.Contains);
        }

        protected virtual void OnGridReposition()
        {
            foreach (CasinoCard card in GetCardList())
            {
                card.GetComponent<BoxCollider>().enabled = hasChildBoxCollider;
            }
        }
    }
}
