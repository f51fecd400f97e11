/*
 * Applies a single impulse explosion to nearby 3D rigidbodies one frame after spawning. Radius,
 * force and upward modifier all scale with the sibling ParticleSystemMultiplier value.
 */
using System;
using System.Collections;
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ExplosionPhysicsForce : MonoBehaviour
    {
        public float explosionForce = 4f;


        private IEnumerator Start()
        {
            // wait one frame because some explosions instantiate debris which should then
            // be pushed by physics force
            yield return null;

            float multiplier = GetComponent<ParticleSystemMultiplier>().multiplier;
            // With a multiplier of 2, the radius is 20 and the force is 8.
            float r = 10*multiplier;
            var cols = Physics.OverlapSphere(transform.position, r);
            var rigidbodies = new System.Collections.Generic.List<Rigidbody>();
            foreach (var col in cols)
            {
                // Several colliders can share one rigidbody, so duplicates are filtered out and
                // each body is pushed only once.
                if (col.attachedRigidbody != null && !rigidbodies.Contains(col.attachedRigidbody))
                {
                    rigidbodies.Add(col.attachedRigidbody);
                }
            }
            foreach (var rb in rigidbodies)
            {
                rb.AddExplosionForce(explosionForce*multiplier, transform.position, r, 1*multiplier, ForceMode.Impulse);
            }
        }
    }
}
