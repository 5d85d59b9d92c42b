// Stand-in for the SmartFox client API (not the real library).
namespace Sfs2X.Entities.Match
{
    public interface IMatcher
    {
        string Symbol { get; }
    }
}
