/*
 * A grid of SAM card objects that can list its cards, find cards by rank-suit code, and order them
 * in three ways. SortPosition advances the sort mode and calls Reposition, and Sort rebuilds the
 * transform list according to that mode.
 */
using UnityEngine;
using System.Collections.Generic;
using Casino;

namespace Sam
{
	/// <summary>
	/// UI Sam grid.
	/// </summary>
	public class UISAMGrid : UICasinoGrid
	{

		private enum SortType
		{
			Default = 0,
			Straight = 1,
			Pair = 2,
		}

		/// <summary>
		/// Starts at Default, then steps Default, Straight, Pair and back.
		/// </summary>
		private SortType _sort;

		/// <summary>
		/// Get a list of cards that is not hidden
		/// </summary>
		public List<SAMCard> GetCardList ()
		{
			Transform t = transform;
			List<Transform> list = new List<Transform> ();
			for (int i = 0; i < t.childCount; ++i) {
				Transform c = t.GetChild (i);
				// Skip hidden objects
				if (!hideInactive || (c && NGUITools.GetActive (c.gameObject))) {
					list.Add (c);
				}
			}
			List<SAMCard> cardList = new List<SAMCard> ();
			foreach (Transform child in list) {
				cardList.Add (child.GetComponent<SAMCard> ());
			}
			return cardList;
		}

		/// <summary>
		/// Matches children by exact rank-suit code; codes not found in the grid are ignored, and
		/// the order follows GetChildList.
		/// </summary>
		public List<SAMCard> GetCardList (string selectedCard)
		{
			List<string> selectList = new List<string> (selectedCard.Split ('-'));
			List<SAMCard> cardList = new List<SAMCard> ();
			foreach (Transform card in GetChildList()) {
				SAMCard samCard = card.GetComponent<SAMCard> ();
				if (selectList.Contains (samCard.GetRankSuit ())) {
					cardList.Add (samCard);
				}
			}
			return cardList;
		}

		/// <summary>
		/// For face-down opponent grids, the first N children are relabelled with the N codes in
		/// order and returned; codes beyond the child count are dropped.
		/// </summary>
		public List<SAMCard> GetCardListFromBackCard (string selectedCard)
		{
			List<string> selectList = new List<string> (selectedCard.Split ('-'));
			List<SAMCard> cardList = new List<SAMCard> ();
			foreach (Transform card in GetChildList()) {
				SAMCard samCard = card.GetComponent<SAMCard> ();
				if (selectList.Count > 0) {
					cardList.Add (samCard);
					samCard.SetCard (selectList [0]);
					selectList.RemoveAt (0);
				}
			}
			return cardList;
		}

		protected override void Sort (List<Transform> list)
		{
			switch (_sort) {
			case SortType.Default:
				list.Sort ((x, y) => {
					return x.GetComponent<CasinoCard> ().CompareTo (y.GetComponent<CasinoCard> ());
				});
				break;
			case SortType.Straight:
				SortStraight (list);
				break;
			case SortType.Pair:
				SortPair (list);
				break;
			}
		}

		/// <summary>
		/// Keeps taking a straight out of the remaining cards until findStraight returns null, then
		/// appends the leftovers. The incoming list is rebuilt from GetCardList, so hidden cards
		/// drop out when hideInactive is set.
		/// </summary>
		private void SortStraight (List<Transform> list)
		{
			List<SAMCard> cardList = GetCardList ();
			List<SAMCard> straightCards = SAMHandEvaluator.findStraight (cardList);
			List<SAMCard> rsFinal = new List<SAMCard> ();
			while (straightCards != null) {
				foreach (SAMCard c in straightCards) {
					cardList.Remove (c);
				}
				rsFinal.AddRange (straightCards);
				straightCards = SAMHandEvaluator.findStraight (cardList);
			}
			rsFinal.AddRange (cardList);

			list.RemoveRange (0, list.Count);
			foreach (SAMCard card in rsFinal) {
				list.Add (card.transform);
			}
		}

		/// <summary>
		/// Runs the same loop as SortStraight, but groups the cards with findGreatPair.
		/// </summary>
		private void SortPair (List<Transform> list)
		{
			List<SAMCard> cardList = GetCardList ();
			List<SAMCard> pairCards = SAMHandEvaluator.findGreatPair (cardList);
			List<SAMCard> rsFinal = new List<SAMCard> ();
			while (pairCards != null) {
				foreach (SAMCard c in pairCards) {
					cardList.Remove (c);
				}
				rsFinal.AddRange (pairCards);
				pairCards = SAMHandEvaluator.findGreatPair (cardList);
			}
			rsFinal.AddRange (cardList);

			list.RemoveRange (0, list.Count);
			foreach (SAMCard card in rsFinal) {
				list.Add (card.transform);
			}
		}

		public void SortPosition ()
		{
			switch (_sort) {
			case SortType.Default:
				//straight
				_sort = SortType.Straight;
				break;
			case SortType.Straight:
				//pair
				_sort = SortType.Pair;
				break;
			case SortType.Pair:
				//default
				_sort = SortType.Default;
				break;
			default:
				_sort = SortType.Default;
				break;
			}
			Reposition ();
		}
	}
}
