using Sfs2X.Core;

namespace Sam
{
	/// <summary>
	/// s-sub-punish {ids, chips}: a part of a punishment, shown as s-punish is.
	/// </summary>
	public class SAMSubPunishResponse
	{
		public static void RunMessage (BaseEvent evt, SAMGameScene scene)
		{
			SAMPunishResponse.RunMessage (evt, scene);
		}
	}
}
