// Stand-in for NGUI's UISlider (the NGUI package is not rebuilt here): a value from 0 to 1.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    public float value;
}
