using UnityEngine;

namespace Sam
{
	/// <summary>
	/// The table's countdown.
	/// </summary>
	public class TimerController : MonoBehaviour
	{
		public void StopRaising (string debug)
		{
			Debug.Log ("StopRaising " + debug);
			gameObject.SetActive (false);
		}
	}
}
