using UnityEngine;

/// <summary>
/// A scrolling list whose rows are this object's children, laid out one cell after another.
/// </summary>
public class ScrollViewCommon : MonoBehaviour
{
    private float _cellWidth;
    private float _cellHeight;
    private bool _isHorizontal;

    public void RemoveallChild()
    {
        while (transform.childCount > 0)
        {
            Destroy(transform.GetChild(0).gameObject);
        }
    }

    public void AddGameObject(GameObject item, string name, float cellWidth, float cellHeight, bool isHorizontal)
    {
        item.name = name;
        item.transform.SetParent(transform);
        _cellWidth = cellWidth;
        _cellHeight = cellHeight;
        _isHorizontal = isHorizontal;
    }

    /// <summary>
    /// Lays the rows out in child order; resetPosition scrolls back to the first row.
    /// </summary>
    public void UpdateScrollView(bool resetPosition)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).position = _isHorizontal ? new Vector3(i * _cellWidth, 0, 0) : new Vector3(0, -i * _cellHeight, 0);
        }
        if (resetPosition)
        {
            transform.position = new Vector3(0, 0, 0);
        }
    }
}
