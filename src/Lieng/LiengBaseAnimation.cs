namespace Lieng
{
    /// <summary>
    /// An animation of the table, played from the scene's AnimationDictionary.
    /// </summary>
    public abstract class LiengBaseAnimation
    {
        protected object baseResponse;
        protected Context.OnDeletegateNone onNormalComplete;
        protected Context.OnDeletegateNone onForceComplete;

        protected LiengGameScene liengGameScene
        {
            get { return (LiengGameScene)Context.currentMono; }
        }

        protected LiengAvatarController liengAvatarController
        {
            get { return (LiengAvatarController)liengGameScene.AvatarController; }
        }

        protected LiengChipController liengChipController
        {
            get { return (LiengChipController)liengGameScene.ChipController; }
        }

        public abstract void Run();

        protected abstract void CompeleteDotween();

        /// <summary>
        /// The stand-in tween engine has no time, so the animation ends as soon as Run returns.
        /// </summary>
        public void Play()
        {
            Run();
            onNormalComplete();
        }

        public void ForceComplete()
        {
            CompeleteDotween();
            onForceComplete();
        }
    }
}
