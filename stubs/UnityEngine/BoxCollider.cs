// Stand-in for UnityEngine.BoxCollider (the Unity engine is not rebuilt here): it only says whether
// the object takes touches.
namespace UnityEngine
{
    public class BoxCollider : Behaviour
    {
    }
}
