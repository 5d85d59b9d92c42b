using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Sam
{
	/// <summary>
	/// s-punish {ids, chips}: the chips each player lost or won, shown at their seats.
	/// </summary>
	public class SAMPunishResponse
	{
		public static void RunMessage (BaseEvent evt, SAMGameScene scene)
		{
			ISFSObject data = (ISFSObject)evt.Params ["params"];
			int[] ids = data.GetIntArray ("ids");
			int[] chips = data.GetIntArray ("chips");
			for (int i = 0; i < ids.Length; i++) {
				int localPosition = SAMUserUtils.GetLocalPosition (SAMRoomUtils.GetUser (ids [i]));
				if (localPosition > -1) {
					scene.AvatarController.ShowTooltip (localPosition, (chips [i] > 0 ? "+" : string.Empty) + Joker2XUtils.FormatChip (chips [i]));
				}
			}
		}
	}
}
