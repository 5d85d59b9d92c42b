// Stand-in for UnityEngine.Time (the Unity engine is not rebuilt here): the clock that Engine's
// frame loop moves.
namespace UnityEngine
{
    public static class Time
    {
        public static float time;
    }
}
