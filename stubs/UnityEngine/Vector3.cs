// Stand-in for UnityEngine.Vector3 (the Unity engine is not rebuilt here).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Vector3, this has no operators.
    /// </summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
    }
}
