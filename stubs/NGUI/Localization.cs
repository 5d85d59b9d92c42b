// Stand-in for NGUI's Localization (the NGUI package is not rebuilt here): reads
// Resources/Localization.txt, a header line "KEY,English" then one "key,text" a line.
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
    private static Dictionary<string, string> _texts;

    public static string Get(string key)
    {
        if (_texts == null)
        {
            _texts = new Dictionary<string, string>();
            string[] lines = Resources.Load<TextAsset>("Localization").text.Split('\n');
            for (int i = 1; i < lines.Length; i++)
            {
                int comma = lines[i].IndexOf(',');
                if (comma > 0)
                {
                    _texts[lines[i].Substring(0, comma)] = lines[i].Substring(comma + 1).TrimEnd('\r').Replace("\\n", "\n");
                }
            }
        }
        string text;
        return _texts.TryGetValue(key, out text) ? text : key;
    }
}
