namespace Sam
{
	/// <summary>
	/// The "task" of a room command.
	/// </summary>
	public class SAMTask
	{
		public const int CALL_SAM = 1;
	}
}
