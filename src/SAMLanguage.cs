/*
 * Returns the localized text stored under the INSTANT_WIN_TEXT key.
 */
using Casino;
using UnityEngine;

/// <summary>
/// Sam language.
/// </summary>
public class SAMLanguage : Language
{
	public static string INSTANT_WIN_TEXT {
		get {
			return Localization.Get ("INSTANT_WIN_TEXT");
		}
	}
}
