/*
 * Moves bet chips between the seat chip containers and a separate pot container. The pot's value
 * is read from room data in RepaintPot, and ResetPot empties it. Seat indexes come from
 * LiengUserUtils.
 */
using UnityEngine;
using Sfs2X.Entities;

namespace Lieng
{
    public class LiengChipController : Casino.CasinoChipController
    {
        GameScene _liengGameScene;
        public Casino.CasinoChipContainer potChipContainerScipts;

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

        public override int GetCasinoLocalPosition(User user)
        {
            return LiengUserUtils.GetLocalPosition(user);
        }

        public float MoveAllChipToPot()
        {
            float distance = 0.0f;

            // Each seat container's chips move to the pot. The returned distance is the value
            // reported by the last container, or 0 when there are no containers.
            for (int i = 0; i < chipContainerScipts.Length; i++)
            {
                distance = chipContainerScipts[i].MoveAllChipTo(potChipContainerScipts);
            }
            return distance;
        }

        public void SetValueOfPotChipLbl(string _value)
        {
            // The label is enabled before its text is set, so the value shows even if the label
            // was hidden.
            potChipContainerScipts.transform.FindChild("ChipValueLabel").GetComponent<UILabel>().enabled = true;
            potChipContainerScipts.transform.FindChild("ChipValueLabel").GetComponent<UILabel>().text = _value;
        }

        public void RepaintPot()
        {
            int potChip = LiengRoomUtils.GetPotchip();
            // The pot value comes from room data, not from the chips moved into it.
            potChipContainerScipts.ChipValue = potChip;
            potChipContainerScipts.RepaintChipValue(false);
        }

        public void ResetPot()
        {
            potChipContainerScipts.RemoveAllChip(true);
        }
    }
}
