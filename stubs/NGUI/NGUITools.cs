// Stand-in for NGUI's NGUITools (the NGUI package is not rebuilt here).
using UnityEngine;

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject child = Object.Instantiate(prefab);
        child.transform.SetParent(parent.transform);
        return child;
    }

    public static bool GetActive(GameObject go)
    {
        return go && go.activeInHierarchy;
    }
}
