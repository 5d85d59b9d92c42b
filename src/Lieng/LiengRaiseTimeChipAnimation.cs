/*
 * Collects the room bet from every player at once. Each player's seat chip container is set to the
 * room bet, shown, repainted and animated from that player's avatar position. Then all seat chips
 * move to the pot and the avatars are repainted.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Entities;
using Sfs2X.Requests;

namespace Lieng
{
    public class LiengRaiseTimeChipAnimation : LiengBaseAnimation
    {
        private Sequence _sequence;

        public LiengRaiseTimeChipAnimation(LiengRaiseTimeResponse raiseResponse, Context.OnDeletegateNone onComplete, Context.OnDeletegateNone onForceComplete)
        {
            baseResponse = raiseResponse;
            onNormalComplete = onComplete;
            this.onForceComplete = onForceComplete;
        }

        private LiengRaiseTimeResponse _response
        {
            get
            {
                return (LiengRaiseTimeResponse)baseResponse;
            }
        }

        public override void Run()
        {
			// Every player is charged the same amount, the room bet of the current group.
			int chip = Context.GetBetRoomChipByGroup (Context.currentGroupIndex);
			MusicManager.instance.PlaySound(Casino.CasinoAudioClipName.soundChipMoveToPot);
            List<User> playerList = RoomUtils.GetPlayerList();
            foreach (User u in playerList)
            {
                int localPosition = LiengUserUtils.GetLocalPosition(u);
                liengChipController.SetChipValue(localPosition, chip);
                liengChipController.SetActive(localPosition, true);
                liengChipController.RepaintChip(localPosition, false);
                liengChipController.GetContainer(localPosition).DoAnimationMoveChip(liengAvatarController.GetTransform(localPosition).position);
            }
            // Runs only after every seat has been filled, so the pot receives each player's bet in
            // one pass.
            liengChipController.MoveAllChipToPot();
            liengAvatarController.RepaintAvatar();
        }

        protected override void CompeleteDotween()
        {
            Debug.Log("<color=blue>DOTween.CompleteAll</color>");
            _sequence.Complete();
        }
    }
}
