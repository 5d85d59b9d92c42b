using System.Collections.Generic;

namespace Sam
{
	/// <summary>
	/// A played set, classified as a group of one rank (single, pair, triple, four) or a straight,
	/// with its card count and top. The next play must beat it.
	/// </summary>
	public class SAMEvalueResult
	{
		private enum Kind
		{
			Invalid = 0,
			Group = 1,
			Straight = 2,
		}

		private Kind _kind;
		private int _count;
		/// <summary>
		/// Sam rank for a group (3 = 0 ... 2 = 12); straight position for a straight (A low = 0,
		/// 2 = 1, 3 = 2 ... K = 12, A high = 13).
		/// </summary>
		private int _top;

		/// <summary>
		/// The same card object listed twice counts once.
		/// </summary>
		public SAMEvalueResult (List<SAMCard> cards)
		{
			List<SAMCard> distinct = new List<SAMCard> ();
			bool sameRank = true;
			foreach (SAMCard card in cards) {
				if (!distinct.Contains (card)) {
					sameRank = sameRank && (distinct.Count == 0 || distinct [0].RankCode == card.RankCode);
					distinct.Add (card);
				}
			}
			_count = distinct.Count;
			if (_count == 0) {
				return;
			}
			if (sameRank) {
				if (_count <= 4) {
					_kind = Kind.Group;
					_top = (distinct [0].RankCode + 12) % 13;
				}
			} else if (_count >= 3) {
				// A is tried low first, so a straight holding 2 never takes A high.
				_top = StraightTop (distinct, 0);
				if (_top < 0) {
					_top = StraightTop (distinct, 13);
				}
				if (_top >= 0) {
					_kind = Kind.Straight;
				}
			}
		}

		public bool IsValid {
			get {
				return _kind != Kind.Invalid;
			}
		}

		/// <summary>
		/// Same kind and count with a higher top, or a four of a kind over a single 2.
		/// </summary>
		public bool Beats (SAMEvalueResult other)
		{
			if (!IsValid || !other.IsValid) {
				return false;
			}
			if (_kind == Kind.Group && _count == 4 && other._kind == Kind.Group && other._count == 1 && other._top == 12) {
				return true;
			}
			return _kind == other._kind && _count == other._count && _top > other._top;
		}

		/// <summary>
		/// The highest straight position when the cards run without gaps or repeats, else -1.
		/// </summary>
		private static int StraightTop (List<SAMCard> cards, int acePosition)
		{
			bool[] held = new bool[14];
			int low = 14;
			int high = -1;
			foreach (SAMCard card in cards) {
				int position = card.RankCode == 12 ? acePosition : card.RankCode + 1;
				if (held [position]) {
					return -1;
				}
				held [position] = true;
				low = System.Math.Min (low, position);
				high = System.Math.Max (high, position);
			}
			return high - low == cards.Count - 1 ? high : -1;
		}
	}
}
