/*
 * Makes a light flicker and drift like a flame using time-driven Perlin noise, until Extinguish
 * switches it off for good.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class FireLight : MonoBehaviour
    {
        private float m_Rnd;
        private Light m_Light;
        private bool m_Burning = true;

        private void Start()
        {
            // A random offset from 0 to 100 keeps separate fires from flickering in sync.
            m_Rnd = UnityEngine.Random.value*100;
            m_Light = GetComponent<Light>();
        }


        // Update is called once per frame
        private void Update()
        {
            if ( m_Burning )
            {
                // Perlin noise returns roughly 0 to 1, so intensity ranges about 0 to 2.
                m_Light.intensity = 2*Mathf.PerlinNoise( m_Rnd + Time.time, m_Rnd + 1 + Time.time*1 );
            // Subtracting 0.5 centres each axis offset on zero, so the light wanders around one
            // unit above its parent.
            float randomX = Mathf.PerlinNoise(m_Rnd + Time.time*2, m_Rnd + 1 + Time.time*2) - 0.5f;
            float randomY = Mathf.PerlinNoise(m_Rnd + 2 + Time.time*2, m_Rnd + 3 + Time.time*2) - 0.5f;
            float randomZ = Mathf.PerlinNoise(m_Rnd + 4 + Time.time*2, m_Rnd + 5 + Time.time*2) - 0.5f;

            this.transform.localPosition = Vector3.up + new Vector3( randomX, randomY, randomZ )*1;
        }
        }

        public void Extinguish()
        {
            m_Burning = false;
            m_Light.enabled = false;
        }
    }
}
