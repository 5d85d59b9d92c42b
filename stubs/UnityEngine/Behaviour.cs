// Stand-in for UnityEngine.Behaviour (the Unity engine is not rebuilt here).
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled
        {
            get { return enabled && gameObject.activeInHierarchy; }
        }
    }
}
