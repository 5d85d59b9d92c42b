// Stand-in for NGUI's UILabel (the NGUI package is not rebuilt here).
public class UILabel : UIWidget
{
    public string text = string.Empty;
}
