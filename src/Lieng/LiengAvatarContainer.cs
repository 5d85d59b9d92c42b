using UnityEngine;

namespace Lieng
{
    /// <summary>
    /// A Lieng seat: the avatar with its dealer marker and the text that flies up below it.
    /// </summary>
    public class LiengAvatarContainer : JokerAvatarContainer
    {
        private const float FlyTextTime = 3f;

        public GameObject dealerSprite;
        public UILabel flyTextLabel;

        public void FlyTextModified(string text)
        {
            flyTextLabel.text = text;
            flyTextLabel.gameObject.SetActive(true);
            Invoke("HideFlyText", FlyTextTime);
        }

        private void HideFlyText()
        {
            flyTextLabel.gameObject.SetActive(false);
        }

        public void ShowDealerSprite(bool isDealer)
        {
            dealerSprite.SetActive(isDealer);
        }
    }
}
