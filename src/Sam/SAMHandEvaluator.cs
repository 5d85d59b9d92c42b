using System.Collections.Generic;

namespace Sam
{
	/// <summary>
	/// Sam loc rules: validation, and the sets a hand holds.
	/// </summary>
	public class SAMHandEvaluator
	{
		/// <summary>
		/// remainCards is not used by any rule.
		/// </summary>
		public static bool CheckValid (List<SAMCard> selected, SAMEvalueResult evalueResult, List<SAMCard> remainCards)
		{
			SAMEvalueResult result = new SAMEvalueResult (selected);
			return result.IsValid && (evalueResult == null || result.Beats (evalueResult));
		}

		/// <summary>
		/// The longest straight, the lowest among equally long ones; null when none.
		/// </summary>
		public static List<SAMCard> findStraight (List<SAMCard> cards)
		{
			return FindSet (cards, null, null);
		}

		/// <summary>
		/// All cards of the highest Sam rank held two or more times; null when none.
		/// </summary>
		public static List<SAMCard> findGreatPair (List<SAMCard> cards)
		{
			List<SAMCard>[] groups = GroupByRank (cards, null);
			for (int samRank = 12; samRank >= 0; samRank--) {
				if (groups [(samRank + 1) % 13].Count >= 2) {
					return groups [(samRank + 1) % 13];
				}
			}
			return null;
		}

		/// <summary>
		/// The weakest set from hand that holds required (unless null) and beats evalueResult. With
		/// evalueResult null: the longest straight that holds required, the lowest among equally
		/// long ones. Null when none.
		/// </summary>
		public static List<SAMCard> FindSet (List<SAMCard> hand, SAMCard required, SAMEvalueResult evalueResult)
		{
			List<SAMCard>[] groups = GroupByRank (hand, required);
			List<List<SAMCard>> sets = Straights (groups);
			if (evalueResult != null) {
				foreach (List<SAMCard> group in groups) {
					for (int count = 1; count <= group.Count; count++) {
						sets.Add (group.GetRange (0, count));
					}
				}
			}

			List<SAMCard> best = null;
			SAMEvalueResult bestResult = null;
			foreach (List<SAMCard> set in sets) {
				if (required != null && !set.Contains (required)) {
					continue;
				}
				if (evalueResult == null) {
					// Straights come lowest first, so only a longer one replaces the best.
					if (best == null || set.Count > best.Count) {
						best = set;
					}
					continue;
				}
				SAMEvalueResult result = new SAMEvalueResult (set);
				if (result.Beats (evalueResult) && (best == null || bestResult.Beats (result))) {
					best = set;
					bestResult = result;
				}
			}
			return best;
		}

		/// <summary>
		/// Distinct cards by RankCode, with required first in its group (added if missing).
		/// </summary>
		private static List<SAMCard>[] GroupByRank (List<SAMCard> cards, SAMCard required)
		{
			List<SAMCard>[] groups = new List<SAMCard>[13];
			for (int i = 0; i < 13; i++) {
				groups [i] = new List<SAMCard> ();
			}
			foreach (SAMCard card in cards) {
				if (card != required && !groups [card.RankCode].Contains (card)) {
					groups [card.RankCode].Add (card);
				}
			}
			if (required != null) {
				groups [required.RankCode].Insert (0, required);
			}
			return groups;
		}

		/// <summary>
		/// Every straight of 3+ cards, taking the first card of each rank, ordered by lowest card
		/// then length. Positions run A low = 0, 2 = 1 ... K = 12, A high = 13; a straight from A
		/// low or 2 stops at K, so A never stands at both ends and K-A-2 never forms.
		/// </summary>
		private static List<List<SAMCard>> Straights (List<SAMCard>[] groups)
		{
			List<List<SAMCard>> straights = new List<List<SAMCard>> ();
			for (int low = 0; low <= 11; low++) {
				List<SAMCard> run = new List<SAMCard> ();
				int last = low < 2 ? 12 : 13;
				for (int position = low; position <= last; position++) {
					List<SAMCard> group = groups [position == 0 || position == 13 ? 12 : position - 1];
					if (group.Count == 0) {
						break;
					}
					run.Add (group [0]);
					if (run.Count >= 3) {
						straights.Add (new List<SAMCard> (run));
					}
				}
			}
			return straights;
		}
	}
}
