// Stand-in for NGUI's UITexture (the NGUI package is not rebuilt here).
using UnityEngine;

public class UITexture : UIWidget
{
    public Texture2D mainTexture;
}
