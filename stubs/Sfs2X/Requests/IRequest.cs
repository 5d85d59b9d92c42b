// Stand-in for the SmartFox client API (not the real library).
namespace Sfs2X.Requests
{
    public interface IRequest
    {
    }
}
