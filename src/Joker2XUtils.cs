using System.Globalization;
using UnityEngine;

public class Joker2XUtils
{
    /// <summary>
    /// Groups thousands with commas, so 1234567 shows as "1,234,567".
    /// </summary>
    public static string FormatChip(int chip)
    {
        return chip.ToString("#,0", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Loads the image at url into the UITexture of target.
    /// </summary>
    public static void LoadImage(GameObject target, string url, bool useCache)
    {
        WWW www = new WWW(url);
        target.GetComponent<UITexture>().mainTexture = www.texture;
    }
}
