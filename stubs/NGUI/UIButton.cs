// Stand-in for NGUI's UIButton (the NGUI package is not rebuilt here): a button takes clicks while
// it and its collider are enabled.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public bool isEnabled
    {
        get
        {
            BoxCollider box = GetComponent<BoxCollider>();
            return enabled && (box == null || box.enabled);
        }
        set
        {
            BoxCollider box = GetComponent<BoxCollider>();
            if (box != null)
            {
                box.enabled = value;
            }
            else
            {
                enabled = value;
            }
        }
    }
}
