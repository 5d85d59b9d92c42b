using UnityEngine;

/// <summary>
/// Sam image path utils.
/// </summary>
public class SAMImagePathUtils
{
	/// <summary>
	/// Resource folders for the first- to fourth-place end-game images, one per seat.
	/// </summary>
	public static class FolderEndGame
	{
		public static string FIRST = "endgame/1";
		public static string SECOND = "endgame/2";
		public static string THIRD = "endgame/3";
		public static string FOURTH = "endgame/4";
	}
}
