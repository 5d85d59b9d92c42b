// Stand-in for UnityEngine.ParticleSystem (the Unity engine is not rebuilt here): nothing is drawn.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public void Play()
        {
        }

        public void Stop(bool withChildren)
        {
        }

        public void Clear(bool withChildren)
        {
        }
    }
}
