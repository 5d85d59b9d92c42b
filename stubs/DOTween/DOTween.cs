// Stand-in for DOTween (the tween package is not rebuilt here): nothing moves over time.
namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence()
        {
            return new Sequence();
        }
    }
}
