/*
 * Drives the avatar visuals for each seat. The scene component is found lazily on the same
 * GameObject and cached. Users are mapped to seat indexes through LiengUserUtils, and -1 means the
 * user has no seat, so nothing is drawn for them. RepaintTimeThinking restarts the turn timer on
 * the current actor's seat, and ShowTextBelow floats text under a seat. RepaintDealer moves the
 * dealer marker and reaches through the scene to switch off the chip container at the dealer's
 * seat.
 */
using Sfs2X.Entities;
using UnityEngine;
namespace Lieng
{
    public class LiengAvatarController : Casino.CasinoAvatarController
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
        /// <summary>
        /// Seat mapping used by the shared avatar code; a result of -1 is treated as a viewer
        /// elsewhere in this class.
        /// </summary>
        public override int GetCasinoLocalPosition(User user)
        {
            return LiengUserUtils.GetLocalPosition(user);
        }

        public override void RepaintTimeThinking()
        {
            Debug.Log("RepaintTimeThinking");
            User nextUser = Casino.CasinoRoomUtils.GetActor("GET ACTOR");
            if (nextUser != null)
            {
                int maxThinkingTime = Context.GetGroupThinkingTimeByGroup (Context.currentGroupIndex);
                // StartThinking gets maxThinkingTime minus the room's remaining-time value as its
                // first argument, and the full maximum as its second.
                int remainTime = maxThinkingTime - Casino.CasinoRoomUtils.GetRemainThinkingTime();

                StopThinking("RepaintScene");
                // A viewer has no seat container, so only a log line is written.
                if (LiengUserUtils.GetLocalPosition(nextUser) == -1)
                {
                    Debug.Log(nextUser.Id + " is viewer");
                }
                else
                {
                    avatarContainerScipts[LiengUserUtils.GetLocalPosition(nextUser)].StartThinking(remainTime, maxThinkingTime, true, delegate (object thinkingParam) {
                    }, nextUser);
                }
            }
        }

        public void ShowTextBelow(int location, string text)
        {
            // Negative locations, such as -1 for an unseated user, are ignored.
            if (location >= 0)
            {
                avatarContainerScipts[location].GetComponent<LiengAvatarContainer>().FlyTextModified(text);
            }
        }

        public void RepaintDealer()
        {
            Debug.Log("<color=blue>RepaintDealer</color>" + LiengUserUtils.GetLocalPosition(LiengRoomUtils.GetDealer()));
            LiengGameScene s = (LiengGameScene)GameScene;
            // Every seat's marker is hidden first, so only the current dealer's marker is visible
            // afterwards.
            for (int i = 0; i < avatarContainerScipts.Length; i++)
            {
                LiengAvatarContainer avatarContainer = (LiengAvatarContainer)avatarContainerScipts[i];
                avatarContainer.ShowDealerSprite(false);
            }
            int dealerLocalPosition = LiengUserUtils.GetLocalPosition(LiengRoomUtils.GetDealer());
            // No marker is shown when the dealer has no local seat.
            if (dealerLocalPosition != -1)
            {
                LiengAvatarContainer avatarContainer = (LiengAvatarContainer)avatarContainerScipts[dealerLocalPosition];
                avatarContainer.ShowDealerSprite(true);
                // The chip container at the dealer's seat is deactivated.
                s.ChipController.SetActive(dealerLocalPosition, false);
            }
        }
    }
}
