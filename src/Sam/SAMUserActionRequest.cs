using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

namespace Sam
{
	/// <summary>
	/// A play with its cards under "data", or a pass with none. No waiting overlay is shown.
	/// </summary>
	public class SAMUserActionRequest : BaseRequest
	{
		private SFSObject _req;

		private SAMUserActionRequest (SFSObject req)
		{
			this.isShowWaiting = false;
			this._req = req;
		}

		protected override IRequest Request {
			get {
				return new ExtensionRequest (RequestCmdTags.USER_ACTION, _req);
			}
		}

		public static void SendMessage (SFSObject req)
		{
			new SAMUserActionRequest (req).Send ();
		}

		protected override String Dump {
			get {
				return "SAMUserActionRequest";
			}
		}
	}
}
