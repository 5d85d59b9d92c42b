// Stand-in for UnityEngine.AudioSource (the Unity engine is not rebuilt here): nothing is heard.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}
