/*
 * Shows one line of text on a serialized UILabel through AddInfo.
 */
using UnityEngine;
using static Context;

public class TopupCardInfo : MonoBehaviour {

	[SerializeField] 
	private UILabel _InfoLabel;

	public void AddInfo(string info)
	{
		_InfoLabel.text = info;
	}
}
