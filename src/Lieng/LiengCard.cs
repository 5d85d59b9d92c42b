using UnityEngine;

namespace Lieng
{
    /// <summary>
    /// A Lieng card; its grid places it by x.
    /// </summary>
    public class LiengCard : Casino.CasinoCard
    {
        /// <summary>
        /// Shows the card's face and undoes the fold dimming, as when hands are shown at the end.
        /// </summary>
        public void SetOpenCard(string code)
        {
            SetCard(code);
            sprite.alpha = 1f;
        }

        public void CalculateCardNormal(float x)
        {
            transform.position = new Vector3(x, 0, 0);
        }

        /// <summary>
        /// The stand-in engine has no tween, so the card lands at once.
        /// </summary>
        public void CalculateCardSmooth(float x)
        {
            CalculateCardNormal(x);
        }
    }
}
