using System.Collections.Generic;

namespace Sam
{
	/// <summary>
	/// Picks the set a bot plays.
	/// </summary>
	public class SAMBotUtils
	{
		/// <summary>
		/// A new round (evalueResult null) opens with the longest straight that holds the lowest
		/// card, else all cards of the lowest rank. Against a play: the weakest set that beats it.
		/// Empty when nothing can be played.
		/// </summary>
		public static List<SAMCard> getCardList (List<SAMCard> hand, SAMEvalueResult evalueResult)
		{
			if (evalueResult != null) {
				return SAMHandEvaluator.FindSet (hand, null, evalueResult) ?? new List<SAMCard> ();
			}
			SAMCard lowest = null;
			foreach (SAMCard card in hand) {
				if (lowest == null || card.CompareTo (lowest) < 0) {
					lowest = card;
				}
			}
			if (lowest == null) {
				return new List<SAMCard> ();
			}
			return SAMHandEvaluator.FindSet (hand, lowest, null) ?? hand.FindAll (c => c.RankCode == lowest.RankCode);
		}
	}
}
