// Stand-in for DOTween's Sequence (the tween package is not rebuilt here): it holds no tweens, so
// completing it has nothing left to play.
namespace DG.Tweening
{
    public class Sequence
    {
        public void Complete()
        {
        }
    }
}
