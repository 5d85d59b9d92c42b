/*
 * Runs one table. It wires the Lieng avatar, card, chip and particle controllers into the shared
 * casino scene, routes server commands to response classes, and turns the player's button clicks
 * into raise, check and fold requests. Controllers are found lazily on the same GameObject and
 * cached. The action buttons share state with LiengRaiseChipAnimation: it writes callMoney and
 * relabels the check and raise buttons on the local player's turn, while clicks here set isCalled
 * or isAllClicked for it to read and clear. Every click that sends a request disables the buttons
 * until that animation enables them again.
 */
using Casino;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;

namespace Lieng
{
	public sealed class LiengGameScene : Casino.CasinoGameScene
    {
        public UIButton checkButton;
        public UIButton foldButton;
        public UIButton raiseUIButton;
        public UILabel allinLabel;
		public Casino.UICasinoSlider raiseUISlider;
        public bool lockPlayFlag;
        public bool playedCardFlag;
        /// <summary>
        /// Set when the player pays a call; LiengRaiseChipAnimation reads it to show a call tooltip
        /// and then clears it.
        /// </summary>
        public bool isCalled = false;
        /// <summary>
        /// Set when the player goes all in; it is read and cleared the same way to show an all-in
        /// tooltip.
        /// </summary>
        public bool isAllClicked = false;
        public int roomMaxRaise;
        /// <summary>
        /// Chips needed to match the previous bet. LiengRaiseChipAnimation writes it, and
        /// OnClickCheckButton sends it when the check button shows a call.
        /// </summary>
        public int callMoney = 0;
		/// <summary>
		/// Returned by IsPlaying.
		/// </summary>
		public bool isPlay;

        CasinoAvatarController _avatarController;
        CasinoParticleController _particlesController;
        CasinoCardController _cardControler;
        CasinoChipController _chipController;

        public override CasinoAvatarController AvatarController
        {
            get
            {
                if (_avatarController == null)
                {
                    _avatarController = GetComponent<LiengAvatarController>();
                }
                return _avatarController;
            }
        }

        public override CasinoParticleController ParticleController
        {
            get
            {
                if (_particlesController == null)
                {
                    _particlesController = GetComponent<LiengParticleController>();
                }
                return _particlesController;
            }
        }

        public override CasinoCardController CardController
        {
            get
            {
                if (_cardControler == null)
                {
                    _cardControler = GetComponent<LiengCardController>();
                }
                return _cardControler;
            }
        }

        public override CasinoChipController ChipController
        {
            get
            {
                if (_chipController == null)
                {
                    _chipController = GetComponent<LiengChipController>();
                }
                return _chipController;
            }
        }

        public override int TotalSeat
        {
            get
            {
                // The table has seven seats.
                return 7;
            }
        }

        /// <summary>
        /// Room bet for the current group, cached by RepaintScene.
        /// </summary>
        int _betChip;

        #region Response within server's room

        protected override void OnResume()
        {
            AvatarController.ClearAllTooltip();
			AvatarController.RepaintAvatar();
			AvatarController.ClearAllImageRank();
        }

        protected override void OnDealCard(BaseEvent evt)
        {
            LiengDealCardResponse.RunMessage(evt, this);
        }
        protected void OnFoldCard(BaseEvent evt)
        {
			LiengFoldResponse.RunMessage(evt, this);
        }
        protected override void OnEndGame(BaseEvent evt)
        {
			LiengEndGameResponse.RunMessage(evt, this);
        }

        void OnRaiseTime(BaseEvent evt)
        {
			LiengRaiseTimeResponse.RunMessage(evt, this);
        }

        void OnCheck(BaseEvent evt)
        {
			LiengCheckResponse.RunMessage(evt, this);
        }

        protected override void OnStartGame(BaseEvent evt)
        {
			LiengStartGameResponse.RunMessage(evt, this);
        }

        public override void OnExtensionResponse(BaseEvent evt)
        {
            // Get data
            SFSObject dataObject = (SFSObject)evt.Params["params"];
            // The command name picks the handler. The four commands listed here go to Lieng
            // response classes, and all others fall through to the base scene.
            string cmd = (string)evt.Params["cmd"];
			Debug.Log("cmd: " + cmd + " OnExtensionResponse" + dataObject.GetDump());
            switch (cmd)
            {
                case "s-raise-time":
                    OnRaiseTime(evt);
                    break;
                case "s-check":
                    OnCheck(evt);
                    break;
                case "s-raise":
                    OnRaiseResponse(evt);
                    break;
                case "s-fold":
                    OnFoldCard(evt);
                    break;
                default:
                    base.OnExtensionResponse(evt);
                    break;
            }
        }

        void OnRaiseResponse(BaseEvent evt)
        {
            LiengRaiseResponse.RunMessage(evt, this);
        }
            
        protected override void OnRotatePlayer(BaseEvent evt)
        {
        

        }
        protected override void OnUserAction(BaseEvent evt)
        {
          
        }

        #endregion

        public override void InitScene()
        {
            // Base setup runs first. Then the static slider reference is pointed at this scene's
            // raise slider, which OnClickRaiseButton reads through UICasinoSlider.CurrentValue.
            base.InitScene();
            UICasinoSlider.current = raiseUISlider;
            AnimationDictionary.Clear();
            // Clears the stored card property and fills the deck with 36 back cards before any
            // deal.
            LiengUserUtils.SetCard(string.Empty);
            ((LiengCardController)CardController).Init36Card();
            EnableFunctionButton(false);
        }

        public void OnQuickRaiseButton(int value)
        {
            Debug.Log("Send bet:" + value);
            LiengRaiseRequest.SendMessage(value);
            // A quick raise bypasses the slider: the amount is sent directly, and the slider is
            // reset and hidden.
            raiseUISlider.value = 0.0f;
            raiseUISlider.gameObject.SetActive(false);
            EnableFunctionButton(false);
        }

        public override bool IsPlaying()
        {
            return isPlay;
        }

        public override string TableInfo
        {
            get
            {
				int bet = Context.GetBetRoomChipByGroup (Context.currentGroupIndex);
                // Two lines: the game name, then the room bet with the chip unit.
                string tableInfo = Language.GetGameName(Context.currentGameId) + "\n"
                                   + Language.BET + ": " + bet + " " + Language.CHIP;
                return tableInfo;
            }
        }

		public override void RepaintScene(string debug)
		{
			base.RepaintScene (debug);

			AvatarController.RepaintAvatar();
			// Seat chips are cleared and the spawn pool is returned before the dealer and pot are
			// redrawn from room data.
			ChipController.RemoveAllChip();
			HideChipSpawn();
			((LiengAvatarController)AvatarController).RepaintDealer();

			((LiengChipController)ChipController).RepaintPot();
			// Table info needs room data, so it is set only while a room is joined.
			if (SmartFoxConnection.Connection.LastJoinedRoom != null) {
				_betChip = Context.GetBetRoomChipByGroup (Context.currentGroupIndex);
				string tableInfo = Language.BET + ": " + _betChip + " " + Language.CHIP;
				SetTableInfo (tableInfo);
			}
		}

        public void OnClickRaiseButton()
        {
            // The raise button's label decides the action. EnableFunctionButton(true) sets it to
            // RAISE, and LiengRaiseChipAnimation may change it to ALL_IN.
            if (raiseUIButton.transform.FindChild("Label").GetComponent<UILabel>().text.ToLower() == LiengLanguage.RAISE.ToLower())
            {
                // The first click only reveals the slider and its collider; the second click sends
                // the request.
                if (!raiseUISlider.isActiveAndEnabled)
                {
                    raiseUISlider.gameObject.SetActive(true);
                    raiseUISlider.transform.GetComponentInParent<BoxCollider>().enabled = true;
                }
                else
                {
                    Debug.Log("Send bet:" + UICasinoSlider.CurrentValue);
                    // A slider amount of zero is sent as a check rather than as a raise of 0.
                    if (UICasinoSlider.CurrentValue != 0)
                    {
                        LiengRaiseRequest.SendMessage(UICasinoSlider.CurrentValue);
                    }
                    else
                    {
                        LiengCheckRequest.SendMessage();
                    }
                    raiseUISlider.value = 0.0f;
                    raiseUISlider.gameObject.SetActive(false);
                    raiseUISlider.transform.GetComponentInParent<BoxCollider>().enabled = false;
                    EnableFunctionButton(false);
                }
            }
            else {
                // Any other label means all in, so the player's whole chip count is sent as the
                // raise.
                isAllClicked = true;
				LiengRaiseRequest.SendMessage(JokerUserUtils.GetChip(SmartFoxConnection.Connection.MySelf));
                EnableFunctionButton(false);
            }
        }
        public void OnClickFoldButton()
        {
            LiengFoldRequest.SendMessage();
            EnableFunctionButton(false);
        }

        public void OnClickCheckButton()
        {
            // The check button shows either CHECK or CALL with an amount; a call is sent as a
            // raise of callMoney.
            if (checkButton.transform.FindChild("Label").GetComponent<UILabel>().text.ToLower() == LiengLanguage.CHECK.ToLower())
            {
                LiengCheckRequest.SendMessage();
            }
            else
            {
                isCalled = true;
                LiengRaiseRequest.SendMessage(callMoney);
            }
            EnableFunctionButton(false);
        }

        public void OnClickFlipCardButton()
        {
            ((LiengCardController)CardController).FlipCards(0);
        }

        public override void ClearAfterGameEnding()
        {
            // After the base cleanup, cards are removed and the deck is reset face-down with fresh
            // depths. Seat 0's child colliders are then turned off and the pot is emptied.
            base.ClearAfterGameEnding();
            ((LiengCardController)CardController).DestroyAllCard();
            ((LiengCardController)CardController).ResetDeckCards();
            ((LiengCardController)CardController).GetCardContainer(0).hasChildBoxCollider = false;
            ((LiengChipController)ChipController).ResetPot();
            HideChipSpawn();
        }

        public void HideChipSpawn()
        {
            ChipController.chipSpawn.ReturnPooledObject();
        }

        public void EnableFunctionButton(bool isEnabled)
        {
            // Enabling resets the raise label to RAISE, so any ALL_IN relabel must come after this
            // call, as it does in LiengRaiseChipAnimation.
            if (isEnabled)
            {
                raiseUIButton.transform.FindChild("Label").GetComponent<UILabel>().text = LiengLanguage.RAISE;
                checkButton.GetComponent<UISprite>().alpha = 1f;
                checkButton.GetComponent<BoxCollider>().enabled = true;
                checkButton.GetComponent<UIButton>().enabled = true;
                raiseUIButton.GetComponent<UISprite>().alpha = 1f;
                raiseUIButton.GetComponent<BoxCollider>().enabled = true;
                raiseUIButton.GetComponent<UIButton>().enabled = true;
                foldButton.GetComponent<UISprite>().alpha = 1f;
                foldButton.GetComponent<BoxCollider>().enabled = true;
                foldButton.GetComponent<UIButton>().enabled = true;
            }
            if (!isEnabled)
            {
                // Disabling also hides the slider. Each button gets 0.2 alpha and has its collider
                // and UIButton disabled, so it cannot be clicked.
                raiseUISlider.gameObject.SetActive(false);
                raiseUISlider.transform.GetComponentInParent<BoxCollider>().enabled = false;
                checkButton.GetComponent<UIButton>().enabled = false;
                checkButton.GetComponent<UISprite>().alpha = 0.2f;
                checkButton.GetComponent<BoxCollider>().enabled = false;
                raiseUIButton.GetComponent<UIButton>().enabled = false;
                raiseUIButton.GetComponent<UISprite>().alpha = 0.2f;
                raiseUIButton.GetComponent<BoxCollider>().enabled = false;
                foldButton.GetComponent<UIButton>().enabled = false;
                foldButton.GetComponent<UISprite>().alpha = 0.2f;
                foldButton.GetComponent<BoxCollider>().enabled = false;
            }
        }

		public void SendLogRequest(string log){
			if (Config.logToServer) {
				// Only sent when Config.logToServer is on; the message gets a separator prefix.
				log = "==========================" + log;
				SFSObject paramData = new SFSObject();
				paramData.PutUtfString ("log", log);
				LogToServerRequest.SendMessage (paramData);
			}
		}
    }
}
