// Stand-in for the SmartFox client API (not the real library).
namespace Sfs2X.Requests
{
    public class LogoutRequest : IRequest
    {
        public override string ToString()
        {
            return "LogoutRequest";
        }
    }
}
