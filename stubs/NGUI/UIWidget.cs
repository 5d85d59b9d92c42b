// Stand-in for NGUI's UIWidget (the NGUI package is not rebuilt here): nothing is drawn, the state
// that the code sets is kept.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public class AnchorPoint
    {
        public Transform target;
        public int absolute;
    }

    public float alpha = 1f;
    public int depth;
    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint();
    public AnchorPoint bottomAnchor = new AnchorPoint();
}
