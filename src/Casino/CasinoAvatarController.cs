using Sfs2X.Entities;
using UnityEngine;
using static Context;

namespace Casino
{
    /// <summary>
    /// The seats' avatars, indexed by local position: who sits where, the thinking timer, tooltips,
    /// fold marks and rank images.
    /// </summary>
    public abstract class CasinoAvatarController : MonoBehaviour
    {
        public BaseAvatarContainer[] avatarContainerScipts;

        protected abstract GameScene GameScene { get; }

        public abstract int GetCasinoLocalPosition(User user);

        /// <summary>
        /// Resumes the actor's timer from the room's remaining time; a viewer gets none.
        /// </summary>
        public virtual void RepaintTimeThinking()
        {
            StopThinking("RepaintTimeThinking");
            User actor = CasinoRoomUtils.GetActor("RepaintTimeThinking");
            int localPosition = GetCasinoLocalPosition(actor);
            if (localPosition > -1)
            {
                int maxThinkingTime = Context.GetGroupThinkingTimeByGroup(Context.currentGroupIndex);
                StartThinking(localPosition, maxThinkingTime - CasinoRoomUtils.GetRemainThinkingTime(), maxThinkingTime, true, null, actor);
            }
        }

        /// <summary>
        /// Shows each room user at its seat; seats with nobody are hidden.
        /// </summary>
        public void RepaintAvatar()
        {
            foreach (BaseAvatarContainer container in avatarContainerScipts)
            {
                container.gameObject.SetActive(false);
            }
            foreach (User user in RoomUtils.GetUserList())
            {
                int localPosition = GetCasinoLocalPosition(user);
                if (localPosition > -1)
                {
                    BaseAvatarContainer container = avatarContainerScipts[localPosition];
                    container._user = user;
                    container.gameObject.SetActive(true);
                    container.UpdateUserName();
                    container.UpdateUserChip();
                }
            }
        }

        /// <summary>
        /// One seat thinks at a time: any other timer stops.
        /// </summary>
        public void StartThinking(int localPosition, int elapsedTime, int maxThinkingTime, bool showCountdown, OnDeletegateObject onTimeOut, object param)
        {
            StopThinking("StartThinking");
            avatarContainerScipts[localPosition].StartThinking(elapsedTime, maxThinkingTime, showCountdown, onTimeOut, param);
        }

        public void StopThinking(string debug)
        {
            Debug.Log("StopThinking " + debug);
            foreach (BaseAvatarContainer container in avatarContainerScipts)
            {
                container.StopThinking();
            }
        }

        public Transform GetTransform(int localPosition)
        {
            return avatarContainerScipts[localPosition].transform;
        }

        public void ShowTooltip(int localPosition, string text)
        {
            avatarContainerScipts[localPosition].ShowTooltip(text);
        }

        public void ShowFold(int localPosition, bool isFolded)
        {
            avatarContainerScipts[localPosition].ShowFold(isFolded);
        }

        public void ShowImageRank(int localPosition, string path)
        {
            avatarContainerScipts[localPosition].ShowImageRank(path);
        }

        public void ClearAllTooltip()
        {
            foreach (BaseAvatarContainer container in avatarContainerScipts)
            {
                container.ShowTooltip(null);
            }
        }

        public void ClearAllFold()
        {
            foreach (BaseAvatarContainer container in avatarContainerScipts)
            {
                container.ShowFold(false);
            }
        }

        public void ClearAllImageRank()
        {
            foreach (BaseAvatarContainer container in avatarContainerScipts)
            {
                container.ShowImageRank(null);
            }
        }
    }
}
