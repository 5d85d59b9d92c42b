using Sfs2X.Core;

namespace Lieng
{
    /// <summary>
    /// s-startGame: a new game; the hand of the last one is forgotten and the dealer marked.
    /// </summary>
    public class LiengStartGameResponse
    {
        public static void RunMessage(BaseEvent evt, LiengGameScene scene)
        {
            scene.isPlay = true;
            LiengUserUtils.SetCard(string.Empty);
            scene.AvatarController.RepaintAvatar();
            ((LiengAvatarController)scene.AvatarController).RepaintDealer();
        }
    }
}
