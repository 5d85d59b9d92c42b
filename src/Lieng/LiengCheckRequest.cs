using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

namespace Lieng
{
    /// <summary>
    /// Sends an empty payload. No waiting overlay is shown; the table's answer is s-check.
    /// </summary>
    public class LiengCheckRequest : BaseRequest
    {
        public const String CHECK = "c-check";

        private LiengCheckRequest()
        {
            this.isShowWaiting = false;
        }

        protected override IRequest Request
        {
            get { return new ExtensionRequest(CHECK, new SFSObject()); }
        }

        public static void SendMessage()
        {
            new LiengCheckRequest().Send();
        }

        protected override String Dump
        {
            get { return "LiengCheckRequest"; }
        }
    }
}
