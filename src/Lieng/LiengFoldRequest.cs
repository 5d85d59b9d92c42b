using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

namespace Lieng
{
    /// <summary>
    /// Sends an empty payload. No waiting overlay is shown; the table's answer is s-fold.
    /// </summary>
    public class LiengFoldRequest : BaseRequest
    {
        public const String FOLD = "c-fold";

        private LiengFoldRequest()
        {
            this.isShowWaiting = false;
        }

        protected override IRequest Request
        {
            get { return new ExtensionRequest(FOLD, new SFSObject()); }
        }

        public static void SendMessage()
        {
            new LiengFoldRequest().Send();
        }

        protected override String Dump
        {
            get { return "LiengFoldRequest"; }
        }
    }
}
