/*
 * Holds a card table's grids: a deck grid and one grid per seat, indexed by local position.
 * Subclasses supply the scene and decide how cards are repainted and removed when a player leaves.
 */
using UnityEngine;

namespace Casino
{
    /// <summary>
    /// The deck and each seat's card grid, indexed by local position.
    /// </summary>
    public abstract class CasinoCardController : MonoBehaviour
    {
        public GameObject cardPrefab;
        public UICasinoGrid deckContainerScript;
        /// <summary>
        /// Indexed directly by local position, with no range check, so callers pass a position from
        /// 0 to TotalSeat - 1.
        /// </summary>
        public UICasinoGrid[] cardContainerScripts;

        protected abstract GameScene GameScene { get; }

        public abstract void RepaintCard(string debug);

        public abstract void RemoveCardOnLeaveRoom(int localPosition);

        public UICasinoGrid GetCardContainer(int localPosition)
        {
            return cardContainerScripts[localPosition];
        }

        public void RepositionCardContainer(int localPosition)
        {
            cardContainerScripts[localPosition].Reposition();
        }

        public void SetDeckActive(bool isActive)
        {
            deckContainerScript.gameObject.SetActive(isActive);
        }
    }
}
