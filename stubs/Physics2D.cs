// Stand-in for Unity's 2D physics: forces and velocities move the bodies, and colliders that begin to
// overlap send OnCollisionEnter2D; no gravity, no rotation, no collision response.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyConstraints2D
    {
        None = 0,
        FreezeRotation = 4
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public float angularDrag = 0.05f;
        public RigidbodyConstraints2D constraints;
        internal Vector2 force;

        // Forces add up until the next physics step.
        public void AddForce(Vector2 force) => this.force += force;
    }

    public abstract class Collider2D : Component
    {
        internal abstract (Vector2 min, Vector2 max) Box { get; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override (Vector2 min, Vector2 max) Box
        {
            get
            {
                var half = new Vector2(size.x * Math.Abs(transform.localScale.x), size.y * Math.Abs(transform.localScale.y)) * 0.5f;
                return ((Vector2)transform.position - half, (Vector2)transform.position + half);
            }
        }
    }

    public class Collision2D
    {
        // The other object.
        public GameObject gameObject { get; internal set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        static HashSet<(Collider2D, Collider2D)> touching = new();

        static List<T> Simulated<T>() => GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();

        // Each body's forces into its velocity, its velocity into its position, then the contacts that begin.
        internal static void Step()
        {
            foreach (var body in Simulated<Rigidbody2D>())
            {
                body.velocity += body.force * (Time.deltaTime / body.mass);
                body.force = default;
                body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
            }
            var colliders = Simulated<Collider2D>();
            var pairs = colliders.SelectMany((a, i) => colliders.Skip(i + 1).Select(b => (a, b)))
                .Where(p => (p.a.GetComponent<Rigidbody2D>() != null || p.b.GetComponent<Rigidbody2D>() != null) && Overlap(p.a.Box, p.b.Box)).ToList();
            foreach (var (a, b) in pairs.Where(p => !touching.Contains(p)))
            {
                Contact(a, b);
                Contact(b, a);
            }
            touching = pairs.ToHashSet();
        }

        static bool Overlap((Vector2 min, Vector2 max) a, (Vector2 min, Vector2 max) b) =>
            a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y;

        static void Contact(Collider2D self, Collider2D other)
        {
            foreach (var behaviour in self.gameObject.components.OfType<MonoBehaviour>().ToList().Where(b => Engine.Playing(b) && !other.gameObject.removed))
            {
                Engine.Send(behaviour, "OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
            }
        }

        // The nearest box that the ray meets within distance; one that holds the origin is met at once.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            var unit = direction * (1 / direction.magnitude);
            var hit = new RaycastHit2D();
            foreach (var collider in Simulated<Collider2D>())
            {
                var (min, max) = collider.Box;
                var (x1, x2) = Span(origin.x, unit.x, min.x, max.x);
                var (y1, y2) = Span(origin.y, unit.y, min.y, max.y);
                float enter = Math.Max(0, Math.Max(x1, y1));
                if (enter <= Math.Min(distance, Math.Min(x2, y2)))
                {
                    distance = enter;
                    hit.collider = collider;
                }
            }
            return hit;
        }

        // Where along the ray it is within the box's range on one axis (all or none of it when parallel).
        static (float, float) Span(float origin, float direction, float min, float max)
        {
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            return (Math.Min(t1, t2), Math.Max(t1, t2));
        }

        // Every box on those layers that the circle touches.
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask) =>
            Simulated<Collider2D>().Where(c => (layerMask & 1 << c.gameObject.layer) != 0 && Distance(c.Box, point) <= radius).ToArray();

        static float Distance((Vector2 min, Vector2 max) box, Vector2 point) =>
            (new Vector2(Math.Clamp(point.x, box.min.x, box.max.x), Math.Clamp(point.y, box.min.y, box.max.y)) - point).magnitude;
    }
}
