using UnityEngine;

namespace Casino
{
    /// <summary>
    /// The table's particle effects.
    /// </summary>
    public abstract class CasinoParticleController : MonoBehaviour
    {
        public abstract void ClearParticles();
    }
}
