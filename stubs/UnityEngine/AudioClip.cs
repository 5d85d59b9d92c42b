// Stand-in for UnityEngine.AudioClip (the Unity engine is not rebuilt here): a blank placeholder
// that only carries the name of the sound it stands for.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
