using UnityEngine;

/// <summary>
/// Prefabs by their path under Resources.
/// </summary>
public class StaticPrefab
{
    public static GameObject GetPrefab(string path)
    {
        return Resources.Load<GameObject>(path);
    }
}
