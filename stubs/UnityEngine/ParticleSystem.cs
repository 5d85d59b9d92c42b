// Stand-in for UnityEngine.ParticleSystem (the Unity engine is not rebuilt here): nothing is drawn,
// only whether it plays.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop(bool withChildren)
        {
            isPlaying = false;
        }

        public void Clear(bool withChildren)
        {
        }
    }
}
