// Stand-in for NGUI's UIInput (the NGUI package is not rebuilt here).
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public string value = string.Empty;
}
