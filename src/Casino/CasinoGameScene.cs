/*
 * Drives a card table scene. Start registers for the server's extension responses, then builds and
 * repaints the table; OnDestroy removes the listener. Each response's cmd picks a handler: a new
 * game clears the last game's marks first, an ended game schedules its cleanup five seconds later,
 * and a leaving user's cards are removed by the seat in the message. Subclasses supply the
 * controllers, seat count and handlers.
 */
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using UnityEngine;

namespace Casino
{
    /// <summary>
    /// A card table: listens to the server's extension responses, sends each table command to its
    /// handler and repaints the table through its four controllers.
    /// </summary>
    public abstract class CasinoGameScene : GameScene
    {
        /// <summary>
        /// Seconds the result stays on the table before ClearAfterGameEnding.
        /// </summary>
        private const float EndGameShowTime = 5f;

        public UILabel tableInfoLabel;
        protected SmartFox smartFox;
        public readonly AnimationDictionary AnimationDictionary = new AnimationDictionary();

        public abstract CasinoAvatarController AvatarController { get; }
        public abstract CasinoParticleController ParticleController { get; }
        public abstract CasinoCardController CardController { get; }
        public abstract CasinoChipController ChipController { get; }
        public abstract int TotalSeat { get; }
        public abstract string TableInfo { get; }

        void Start()
        {
            smartFox = SmartFoxConnection.Connection;
            // Registered before InitScene, so responses that arrive while the table is built still
            // reach OnExtensionResponse.
            smartFox.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
            InitScene();
            RepaintScene("Start");
        }

        void OnDestroy()
        {
            // Without this, the connection would keep calling the handler of a scene that is gone.
            smartFox.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        }

        /// <summary>
        /// The engine calls this when the application is paused and when it comes back.
        /// </summary>
        public void OnApplicationPause(bool paused)
        {
            // Only resuming does anything: the table is rebuilt from the room state, because
            // responses may have been missed while paused.
            if (!paused)
            {
                OnResume();
            }
        }

        protected virtual void OnResume()
        {
            RepaintScene("OnResume");
        }

        protected abstract void OnDealCard(BaseEvent evt);
        protected abstract void OnStartGame(BaseEvent evt);
        protected abstract void OnRotatePlayer(BaseEvent evt);
        protected abstract void OnUserAction(BaseEvent evt);
        protected abstract void OnEndGame(BaseEvent evt);

        public virtual void OnExtensionResponse(BaseEvent evt)
        {
            // Read once for every cmd; here only the leave-room case uses it, and the abstract
            // handlers read their own copy from evt.
            ISFSObject data = (ISFSObject)evt.Params["params"];
            switch ((string)evt.Params["cmd"])
            {
                case ResponseCmdTags.START_GAME:
                    // Runs before OnStartGame so that tooltips, ranks, fold marks and particles
                    // from the last game are gone before the new deal.
                    ClearAtStartGame();
                    OnStartGame(evt);
                    break;
                case ResponseCmdTags.DEAL_CARD:
                    OnDealCard(evt);
                    break;
                case ResponseCmdTags.ACTOR_ROTATED:
                    OnRotatePlayer(evt);
                    break;
                case RequestCmdTags.USER_ACTION:
                    OnUserAction(evt);
                    break;
                case ResponseCmdTags.END_GAME:
                    OnEndGame(evt);
                    // Invoked by method name, so renaming ClearAfterGameEnding breaks the delayed
                    // cleanup without a compile error.
                    Invoke("ClearAfterGameEnding", EndGameShowTime);
                    break;
                case ResponseCmdTags.USER_LEAVE_ROOM:
                    // The user has already left the room, so the seat comes with the message.
                    CardController.RemoveCardOnLeaveRoom(CasinoRoomUtils.GetLocalPosition(data.GetInt("position")));
                    // The avatars are redrawn so the empty seat shows at once.
                    AvatarController.RepaintAvatar();
                    break;
            }
        }

        public virtual void InitScene()
        {
            ParticleController.ClearParticles();
            SetTableInfo(TableInfo);
        }

        /// <summary>
        /// Rebuilds the table from the room: cards, avatars and the actor's thinking timer.
        /// </summary>
        public virtual void RepaintScene(string debug)
        {
            // The debug string names the caller, such as Start or OnResume.
            Debug.Log("RepaintScene " + debug);
            CardController.RepaintCard(debug);
            AvatarController.RepaintAvatar();
            AvatarController.RepaintTimeThinking();
        }

        public virtual void ClearAfterGameEnding()
        {
            // Unlike ClearAtStartGame, this also stops the thinking timer and removes every chip
            // stack.
            AvatarController.StopThinking("ClearAfterGameEnding");
            AvatarController.ClearAllTooltip();
            AvatarController.ClearAllImageRank();
            AvatarController.ClearAllFold();
            ParticleController.ClearParticles();
            ChipController.RemoveAllChip();
        }

        public virtual void ClearAtStartGame()
        {
            AvatarController.ClearAllTooltip();
            AvatarController.ClearAllImageRank();
            AvatarController.ClearAllFold();
            ParticleController.ClearParticles();
        }

        public void SetTableInfo(string info)
        {
            tableInfoLabel.text = info;
        }
    }
}
