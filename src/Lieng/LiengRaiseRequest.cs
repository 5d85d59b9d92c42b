using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

namespace Lieng
{
    /// <summary>
    /// Raises or calls with the given chips. No waiting overlay is shown; the table's answer is s-raise.
    /// </summary>
    public class LiengRaiseRequest : BaseRequest
    {
        public const String RAISE = "c-raise";
        private int _chip;

        private LiengRaiseRequest(int chip)
        {
            this.isShowWaiting = false;
            this._chip = chip;
        }

        protected override IRequest Request
        {
            get
            {
                SFSObject request = new SFSObject();
                request.PutInt("chip", _chip);
                return new ExtensionRequest(RAISE, request);
            }
        }

        public static void SendMessage(int chip)
        {
            new LiengRaiseRequest(chip).Send();
        }

        protected override String Dump
        {
            get { return "LiengRaiseRequest"; }
        }
    }
}
