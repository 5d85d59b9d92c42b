using System.Collections.Generic;

namespace Sam
{
	/// <summary>
	/// Suggests a set around the card the player pressed.
	/// </summary>
	public class SAMSuggestionCard
	{
		/// <summary>
		/// The weakest set from hand that holds pressedCard and beats evalueResult; empty when none.
		/// </summary>
		public static List<SAMCard> getCardList (List<SAMCard> hand, SAMCard pressedCard, SAMEvalueResult evalueResult)
		{
			return SAMHandEvaluator.FindSet (hand, pressedCard, evalueResult) ?? new List<SAMCard> ();
		}
	}
}
