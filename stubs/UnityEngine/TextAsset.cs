// Stand-in for UnityEngine.TextAsset (the Unity engine is not rebuilt here).
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }
}
