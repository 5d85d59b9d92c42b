/*
 * Shows and hides an instant-win effect: PlayInstantWin starts the particles and shows the sprite,
 * while ClearParticles clears and stops the particles, including children, and hides the sprite.
 */
using UnityEngine;

public class LiengParticleController : Casino.CasinoParticleController
{
    [SerializeField]
    private ParticleSystem instantWinParticle;
    [SerializeField]
    private GameObject instantWinSprite;

    public override void ClearParticles()
    {
        instantWinParticle.Clear(true);
        instantWinParticle.Stop(true);
        instantWinSprite.SetActive(false);
    }

    public void PlayInstantWin()
    {
        instantWinParticle.Play();
        instantWinSprite.SetActive(true);
    }
}
