/*
 * Handles the SAM table's effects. ClearParticles clears and stops the light box and instant-win
 * particles and hides the instant-win sprite, and the two Play methods start them again.
 */
using Casino;
using UnityEngine;

namespace Sam
{
	/// <summary>
	/// Sam particle controller.
	/// </summary>
	public class SAMParticleController : CasinoParticleController
	{
		[SerializeField] private ParticleSystem instantWinParticle;
		[SerializeField] private ParticleSystem lightBox;
		[SerializeField] private GameObject instantWinSprite;

		public override void ClearParticles ()
		{
			lightBox.Clear (true);
			lightBox.Stop (true);
			instantWinParticle.Clear (true);
			instantWinParticle.Stop (true);
			instantWinSprite.SetActive (false);
		}

		public void PlayLightBox ()
		{
			lightBox.Play ();
		}

		public void PlayInstantWin ()
		{
			instantWinParticle.Play ();
			instantWinSprite.SetActive (true);
		}
	}
}
