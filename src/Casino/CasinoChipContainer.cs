using System.Collections.Generic;
using UnityEngine;

namespace Casino
{
    /// <summary>
    /// A stack of chips with its value shown on the "ChipValueLabel" child.
    /// </summary>
    public class CasinoChipContainer : MonoBehaviour
    {
        public GameObject chipPrefab;
        public int ChipValue;

        private UILabel ValueLabel
        {
            get { return transform.FindChild("ChipValueLabel").GetComponent<UILabel>(); }
        }

        /// <summary>
        /// Shows the value; an empty stack hides it. The stand-in engine has no tween to count up
        /// with, so the value is shown at once either way.
        /// </summary>
        public void RepaintChipValue(bool isAnimated)
        {
            ValueLabel.enabled = ChipValue > 0;
            ValueLabel.text = Joker2XUtils.FormatChip(ChipValue);
        }

        /// <summary>
        /// Makes a chip worth value at position, not yet in any stack.
        /// </summary>
        public List<Transform> GenerateChipAt(Vector3 position, int value)
        {
            GameObject chip = Instantiate(chipPrefab);
            chip.transform.position = position;
            return new List<Transform> { chip.transform };
        }

        public void AddChip(List<Transform> chips, int value)
        {
            foreach (Transform chip in chips)
            {
                chip.SetParent(transform);
            }
            ChipValue += value;
            RepaintChipValue(true);
        }

        /// <summary>
        /// Brings this stack's chips over from position.
        /// </summary>
        public void DoAnimationMoveChip(Vector3 position)
        {
            foreach (Transform chip in GetChips())
            {
                chip.position = transform.position;
            }
        }

        /// <summary>
        /// Moves every chip and the value onto other; returns how far they go.
        /// </summary>
        public float MoveAllChipTo(CasinoChipContainer other)
        {
            other.AddChip(GetChips(), ChipValue);
            ChipValue = 0;
            RepaintChipValue(false);
            return Vector3.Distance(transform.position, other.transform.position);
        }

        public void RemoveAllChip(bool isAnimated)
        {
            ReturnPooledObject();
            ChipValue = 0;
            RepaintChipValue(isAnimated);
        }

        /// <summary>
        /// Gives this stack's chip objects back, keeping the value.
        /// </summary>
        public void ReturnPooledObject()
        {
            foreach (Transform chip in GetChips())
            {
                Destroy(chip.gameObject);
            }
        }

        private List<Transform> GetChips()
        {
            List<Transform> chips = new List<Transform>();
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i).name != "ChipValueLabel")
                {
                    chips.Add(transform.GetChild(i));
                }
            }
            return chips;
        }
    }
}
