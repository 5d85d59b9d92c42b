/*
 * Holds one chip stack per seat, indexed by local position, plus the spawn stack chips come from.
 * Each method forwards to the stack at a position. RemoveAllChip empties every stack without
 * animation; the scene calls it after a game ends.
 */
using Sfs2X.Entities;
using UnityEngine;

namespace Casino
{
    /// <summary>
    /// Each seat's chip container, indexed by local position, and the spawn the chips fly from.
    /// </summary>
    public abstract class CasinoChipController : MonoBehaviour
    {
        public CasinoChipContainer[] chipContainerScipts;
        public CasinoChipContainer chipSpawn;

        protected abstract GameScene GameScene { get; }

        public abstract int GetCasinoLocalPosition(User user);

        public CasinoChipContainer GetContainer(int localPosition)
        {
            return chipContainerScipts[localPosition];
        }

        public void SetActive(int localPosition, bool isActive)
        {
            chipContainerScipts[localPosition].gameObject.SetActive(isActive);
        }

        /// <summary>
        /// Only sets the stored value; the label changes when RepaintChip is called for the same
        /// position.
        /// </summary>
        public void SetChipValue(int localPosition, int chip)
        {
            chipContainerScipts[localPosition].ChipValue = chip;
        }

        public void RepaintChip(int localPosition, bool isAnimated)
        {
            chipContainerScipts[localPosition].RepaintChipValue(isAnimated);
        }

        public void RemoveAllChip()
        {
            foreach (CasinoChipContainer container in chipContainerScipts)
            {
                container.RemoveAllChip(false);
            }
        }
    }
}
