using Sfs2X.Core;

namespace Lieng
{
    /// <summary>
    /// s-raise-time: the ante, every player puts the room's bet into the pot.
    /// </summary>
    public class LiengRaiseTimeResponse
    {
        public static void RunMessage(BaseEvent evt, LiengGameScene scene)
        {
            LiengRaiseTimeChipAnimation animation = new LiengRaiseTimeChipAnimation(new LiengRaiseTimeResponse(), scene.AnimationDictionary.Complete, scene.AnimationDictionary.Complete);
            scene.AnimationDictionary.Add(animation.Play, animation.ForceComplete);
        }
    }
}
