// Stand-in for UnityEngine.AudioSource (the Unity engine is not rebuilt here): nothing is heard,
// the last clip played is kept.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void PlayOneShot(AudioClip oneShot)
        {
            clip = oneShot;
        }
    }
}
