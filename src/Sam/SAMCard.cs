using Casino;
using UnityEngine;

namespace Sam
{
	/// <summary>
	/// A Sam card: it ranks 3 lowest to 2 highest and can be selected for a play.
	/// </summary>
	public class SAMCard : CasinoCard
	{
		/// <summary>
		/// How far a selected card stands out of the hand.
		/// </summary>
		private const float SelectedRise = 20f;

		public bool isSelected;

		/// <summary>
		/// Selects or deselects the card and returns whether it is now selected.
		/// </summary>
		public bool ToggleSelect ()
		{
			isSelected = !isSelected;
			transform.position = new Vector3 (transform.position.x, isSelected ? SelectedRise : 0f, 0f);
			return isSelected;
		}

		/// <summary>
		/// Back to a deck card: deselected and turned down.
		/// </summary>
		public void ResetCard ()
		{
			if (isSelected) {
				ToggleSelect ();
			}
			FlipBack ();
		}

		/// <summary>
		/// By Sam rank (3 lowest, 2 highest), then by suit.
		/// </summary>
		public override int CompareTo (CasinoCard other)
		{
			int rank = (RankCode + 12) % 13;
			int otherRank = (other.RankCode + 12) % 13;
			return rank != otherRank ? rank.CompareTo (otherRank) : SuitCode.CompareTo (other.SuitCode);
		}
	}
}
