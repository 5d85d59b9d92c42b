using Casino;
using Sfs2X.Entities;
using UnityEngine;

namespace Sam
{
	/// <summary>
	/// The four Sam seats, with the thinking of the Sam declaration, which every player does at once.
	/// </summary>
	public class SAMAvatarController : CasinoAvatarController
	{
		private GameScene _samGameScene;

		protected override GameScene GameScene {
			get {
				if (_samGameScene == null) {
					_samGameScene = GetComponent<SAMGameScene> ();
				}
				return _samGameScene;
			}
		}

		public override int GetCasinoLocalPosition (User user)
		{
			return SAMUserUtils.GetLocalPosition (user);
		}

		/// <summary>
		/// Starts the declaration timer, in seconds, on every seated avatar.
		/// </summary>
		public void StartThinkingSam (float elapsedTime, float maxTime)
		{
			foreach (BaseAvatarContainer container in avatarContainerScipts) {
				if (container.gameObject.activeSelf) {
					container.StartThinking ((int)(elapsedTime * 1000), (int)(maxTime * 1000), true, null, null);
				}
			}
		}

		/// <summary>
		/// Stops the declaration timer of one seat; -1 is this client's own seat.
		/// </summary>
		public void StopThinkingSam (int localPosition, string debug)
		{
			Debug.Log ("StopThinkingSam " + localPosition + " " + debug);
			avatarContainerScipts [localPosition == -1 ? 0 : localPosition].StopThinking ();
		}
	}
}
