// Stand-in for NGUI's UISprite (the NGUI package is not rebuilt here).
public class UISprite : UIWidget
{
    public string spriteName = string.Empty;
}
