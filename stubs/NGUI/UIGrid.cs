// Stand-in for NGUI's UIGrid (the NGUI package is not rebuilt here): Reposition puts the children in
// the order that Sort gives, then tells onReposition.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public delegate void OnReposition();

    public bool animateSmoothly;
    public bool hideInactive;
    public OnReposition onReposition;

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (!hideInactive || child.gameObject.activeSelf)
            {
                list.Add(child);
            }
        }
        return list;
    }

    public void Reposition()
    {
        List<Transform> list = GetChildList();
        Sort(list);
        for (int i = 0; i < list.Count; i++)
        {
            list[i].SetSiblingIndex(i);
        }
        if (onReposition != null)
        {
            onReposition();
        }
    }

    protected virtual void Sort(List<Transform> list)
    {
    }
}
