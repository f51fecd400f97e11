// Stand-in for the Unity engine's physics: plain 2D boxes and bodies, 3D spheres and impulses.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public Transform transform => collider == null ? null : collider.transform;
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        // Moves the bodies, then tells the scripts of both sides when a trigger starts to overlap.
        internal static void Step()
        {
            foreach (Rigidbody2D body in Engine.All<Rigidbody2D>().ToList())
            {
                body.transform.position += (Vector3)body.velocity * Time.deltaTime;
            }
            List<BoxCollider2D> boxes = Engine.All<BoxCollider2D>().Where(b => b.enabled).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            var entered = new List<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    var pair = (boxes[i], boxes[j]);
                    if ((boxes[i].isTrigger || boxes[j].isTrigger) && Overlap(boxes[i], boxes[j]) && now.Add(pair) && !touching.Contains(pair)) entered.Add(pair);
                }
            }
            touching.Clear();
            touching.UnionWith(now);
            foreach (var (a, b) in entered)
            {
                Tell(a, b);
                Tell(b, a);
            }
        }

        static void Tell(Collider2D self, Collider2D other)
        {
            if (self == null || other == null) return;
            foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Send(script, "OnTriggerEnter2D", other);
            }
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 pa = a.transform.position;
            Vector3 pb = b.transform.position;
            return Math.Abs(pa.x - pb.x) < (a.size.x + b.size.x) / 2 && Math.Abs(pa.y - pb.y) < (a.size.y + b.size.y) / 2;
        }

        // The nearest box the ray crosses within distance; collider is null when none.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            float length = Vector2.Distance(direction, Vector2.zero);
            var dir = new Vector2(direction.x / length, direction.y / length);
            var hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            foreach (BoxCollider2D box in Engine.All<BoxCollider2D>().Where(b => b.enabled))
            {
                Vector3 c = box.transform.position;
                float enter = 0;
                float exit = distance;
                if (Slab(origin.x, dir.x, c.x, box.size.x / 2, ref enter, ref exit) && Slab(origin.y, dir.y, c.y, box.size.y / 2, ref enter, ref exit) && enter < nearest)
                {
                    nearest = enter;
                    hit = new RaycastHit2D { collider = box, point = new Vector2(origin.x + dir.x * enter, origin.y + dir.y * enter) };
                }
            }
            return hit;
        }

        static bool Slab(float origin, float dir, float center, float half, ref float enter, ref float exit)
        {
            if (Math.Abs(dir) < 1e-9f) return Math.Abs(origin - center) <= half;
            float t1 = (center - half - origin) / dir;
            float t2 = (center + half - origin) / dir;
            enter = Math.Max(enter, Math.Min(t1, t2));
            exit = Math.Min(exit, Math.Max(t1, t2));
            return enter <= exit;
        }
    }

    public enum ForceMode
    {
        Impulse
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;

        // An impulse away from the point (lowered by upwardsModifier), falling to nothing at the radius.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
        {
            float reach = (transform.position - explosionPosition).magnitude;
            if (reach >= explosionRadius) return;
            Vector3 away = transform.position - (explosionPosition - Vector3.up * upwardsModifier);
            float strength = explosionForce * (1 - reach / explosionRadius) / mass;
            if (away.magnitude > 0) velocity += away * (strength / away.magnitude);
        }
    }

    public class Collider : Component
    {
        // The body on this object or the nearest parent.
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody body = t.GetComponent<Rigidbody>();
                    if (body != null) return body;
                }
                return null;
            }
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public static class Physics
    {
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return Engine.All<SphereCollider>().Where(s => (s.transform.position - position).magnitude <= radius + s.radius).ToArray<Collider>();
        }
    }
}
