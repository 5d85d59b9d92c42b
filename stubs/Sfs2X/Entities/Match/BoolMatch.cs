// Stand-in for the SmartFox client API (not the real library).
namespace Sfs2X.Entities.Match
{
    public class BoolMatch : IMatcher
    {
        public static readonly BoolMatch EQUALS = new BoolMatch("==");

        private BoolMatch(string symbol)
        {
            Symbol = symbol;
        }

        public string Symbol { get; private set; }
    }
}
