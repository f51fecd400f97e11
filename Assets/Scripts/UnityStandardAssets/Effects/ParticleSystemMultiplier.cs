using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ParticleSystemMultiplier : MonoBehaviour
    {
        // scales the reach and the force of the explosion
        public float multiplier = 1;
    }
}
