using System;
using UnityEngine;

namespace Casino
{
    /// <summary>
    /// One card: its code (rank from "23456789tjqka", suit from "scdh") and the sprite that shows its
    /// face, or its back while it is turned down.
    /// </summary>
    public class CasinoCard : MonoBehaviour, IComparable<CasinoCard>
    {
        private const string Ranks = "23456789tjqka";
        private const string Suits = "scdh";
        private const string BackSprite = "back";

        public UISprite sprite;
        public Action<CasinoCard, bool> onPress;
        private string _code;

        /// <summary>
        /// -1 for a card that was never given a code.
        /// </summary>
        public int RankCode
        {
            get { return _code == null ? -1 : Ranks.IndexOf(_code[0]); }
        }

        public int SuitCode
        {
            get { return _code == null ? -1 : Suits.IndexOf(_code[1]); }
        }

        public string GetRankSuit()
        {
            return _code;
        }

        /// <summary>
        /// Gives the card its code and turns its face up.
        /// </summary>
        public void SetCard(string code)
        {
            _code = code;
            sprite.spriteName = code;
        }

        public void FlipBack()
        {
            sprite.spriteName = BackSprite;
        }

        /// <summary>
        /// Turns the card over; a card with no code stays on its back.
        /// </summary>
        public void FlipCard()
        {
            sprite.spriteName = sprite.spriteName != BackSprite || _code == null ? BackSprite : _code;
        }

        public void SetDepth(int depth)
        {
            sprite.depth = depth;
        }

        public void Move(UICasinoGrid grid)
        {
            grid.AddAsparent(this);
        }

        /// <summary>
        /// The engine calls this when the card is touched and released.
        /// </summary>
        public void OnPress(bool isPressed)
        {
            if (onPress != null)
            {
                onPress(this, isPressed);
            }
        }

        /// <summary>
        /// By rank, then by suit.
        /// </summary>
        public virtual int CompareTo(CasinoCard other)
        {
            return RankCode != other.RankCode ? RankCode.CompareTo(other.RankCode) : SuitCode.CompareTo(other.SuitCode);
        }
    }
}
