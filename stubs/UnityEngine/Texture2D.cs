// Stand-in for UnityEngine.Texture2D (the Unity engine is not rebuilt here): a blank placeholder
// that only carries the name of the art it stands for.
namespace UnityEngine
{
    public class Texture2D : Object
    {
    }
}
