/*
 * Plays one raise from the server. It shows a tooltip at the raiser's seat, spawns chips there for
 * the raised amount, and then hands the turn to the next seat. On the local player's turn it also
 * sets up the action buttons and writes callMoney on the scene. CompeleteDotween marks the
 * animation as force-completed; after that, Run skips the tooltip and chips but still performs the
 * turn handoff.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Requests;

namespace Lieng
{
    public class LiengRaiseChipAnimation : LiengBaseAnimation
    {
        private bool _isForceComplete;
        private Sequence _sequence;

        public LiengRaiseChipAnimation(LiengRaiseResponse raiseResponse, Context.OnDeletegateNone onComplete, Context.OnDeletegateNone onForceComplete)
        {
            baseResponse = raiseResponse;
            onNormalComplete = onComplete;
            this.onForceComplete = onForceComplete;
        }

        private LiengRaiseResponse _response
        {
            get
            {
                return (LiengRaiseResponse)baseResponse;
            }
        }

        public override void Run()
        {
			MusicManager.instance.PlaySound(Casino.CasinoAudioClipName.soundChipMoveToPot);
            _sequence = DOTween.Sequence();

            if (!_isForceComplete)
            {
				// Tooltip choice: call if either the local click or the response flags a call;
				// otherwise all in if the local player clicked all in; otherwise raise. The flag
				// that was used is cleared, so the next raise starts fresh.
				if (liengGameScene.isCalled || _response.isCalled)
                {
                    liengAvatarController.ShowTooltip(_response.localPosition, LiengLanguage.CALL + " " + Joker2XUtils.FormatChip(_response.raiseChip));
					liengGameScene.isCalled = false;
                }
                else if (liengGameScene.isAllClicked) {
                    liengAvatarController.ShowTooltip(_response.localPosition, Language.ALL_IN);
                    liengGameScene.isAllClicked = false;
                }
                else
                {
                    liengAvatarController.ShowTooltip(_response.localPosition, LiengLanguage.RAISE + " " + Joker2XUtils.FormatChip (_response.raiseChip));
                }

                liengChipController.SetActive(_response.localPosition, true);
				Vector3 chipSpawnPosition = liengAvatarController.GetTransform (_response.localPosition).position;
                // Chips for raiseChip are generated at the raiser's avatar position and then added
                // to that seat's container.
                List<Transform> myChipList = liengChipController.GetContainer(_response.localPosition).GenerateChipAt(chipSpawnPosition, _response.raiseChip);
                liengChipController.GetContainer(_response.localPosition).AddChip(myChipList, _response.raiseChip);
			}

			// A next position of -1 means there is no next seat, so no timer starts and the
			// buttons are left as they are.
			if (_response.nextUserLocalPosition > -1) {
				int thinkingTimeMiliseconds = Context.GetGroupThinkingTimeByGroup (Context.currentGroupIndex);
                int remainThinkingMiliseconds = 0;
                liengAvatarController.StartThinking(_response.nextUserLocalPosition, remainThinkingMiliseconds, thinkingTimeMiliseconds, true, null, null);
				if (LiengUserUtils.GetLocalPosition (SmartFoxConnection.Connection.MySelf) == _response.nextUserLocalPosition) {
					// Example: betChip 100 and previousUserBetChip 300 give callMoney 200 and a
					// CALL label for 200. A betChip above the previous bet gives a CHECK label
					// instead.
					if (_response.betChip <= _response.previousUserBetChip) {
						liengGameScene.callMoney = _response.previousUserBetChip - _response.betChip;
						liengGameScene.checkButton.transform.FindChild ("Label").GetComponent <UILabel> ().text = LiengLanguage.CALL + " " + Joker2XUtils.FormatChip (liengGameScene.callMoney);
					} else {
						liengGameScene.checkButton.transform.FindChild ("Label").GetComponent <UILabel> ().text = LiengLanguage.CHECK;
					}
					liengGameScene.EnableFunctionButton (true); 

					// This check comes after EnableFunctionButton(true), which re-enables check
					// and resets the raise label. When the previous bet reaches the player's whole
					// stack, check is dimmed and disabled and raise becomes all in.
					if (_response.previousUserBetChip >= JokerUserUtils.GetChip (SmartFoxConnection.Connection.MySelf)) {
						liengGameScene.checkButton.GetComponent<UISprite> ().alpha = 0.5f;
						liengGameScene.checkButton.GetComponent<BoxCollider> ().enabled = false;
						liengGameScene.raiseUIButton.transform.FindChild ("Label").GetComponent <UILabel> ().text = Language.ALL_IN;
					}
				} else {
					liengGameScene.EnableFunctionButton (false);
				}
			} 
        }

        protected override void CompeleteDotween()
        {
            Debug.Log("<color=blue>DOTween.CompleteAll</color>");
            _isForceComplete = true;
            _sequence.Complete();
        }
    }
}
