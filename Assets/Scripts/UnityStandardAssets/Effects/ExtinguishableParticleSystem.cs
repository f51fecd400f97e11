using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ExtinguishableParticleSystem : MonoBehaviour
    {
        // script that turns off particle system emission when 'extinguished'
        private ParticleSystem[] m_Systems;       // the particle systems to control
        public float multiplier = 1;


        private void Start()
        {
            // Child systems are gathered once in Start. Systems added later are not affected, and
            // calling Extinguish before Start finds no array.
            m_Systems = GetComponentsInChildren<ParticleSystem>();
        }


        public void Extinguish()
        {
            foreach (ParticleSystem system in m_Systems)
            {
                // Only stops new particles. Particles already emitted live out their lifetime.
                system.enableEmission = false;
            }
        }
    }
}
