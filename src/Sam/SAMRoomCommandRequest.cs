using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

namespace Sam
{
	/// <summary>
	/// A room command: the payload names its "task". No waiting overlay is shown.
	/// </summary>
	public class SAMRoomCommandRequest : BaseRequest
	{
		public const String ROOM_COMMAND = "b-room-command";

		private SFSObject _req;

		private SAMRoomCommandRequest (SFSObject req)
		{
			this.isShowWaiting = false;
			this._req = req;
		}

		protected override IRequest Request {
			get {
				return new ExtensionRequest (ROOM_COMMAND, _req);
			}
		}

		public static void SendMessage (SFSObject req)
		{
			new SAMRoomCommandRequest (req).Send ();
		}

		protected override String Dump {
			get {
				return "SAMRoomCommandRequest";
			}
		}
	}
}
