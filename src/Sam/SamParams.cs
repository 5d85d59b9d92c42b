namespace Sam
{
	/// <summary>
	/// Keys of the Sam messages.
	/// </summary>
	public class SamParams
	{
		/// <summary>
		/// 1 declares Sam, 0 declines.
		/// </summary>
		public const string CALL_SAM = "callSam";
	}
}
