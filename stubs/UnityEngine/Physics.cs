// Stand-in for the Unity engine (UnityEngine): plain physics (Rigidbody under gravity and forces, box, sphere
// and mesh colliders, trigger and collision messages, push-out without bounce, Raycast).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// This stub defines only Force, whereas Unity's ForceMode also has Acceleration, Impulse and
    /// VelocityChange.
    /// </summary>
    public enum ForceMode { Force = 0 }

    /// <summary>
    /// A body the physics step moves, unless kinematic.
    /// </summary>
    public sealed class Rigidbody : Component
    {
        public float mass = 1f;
        public float angularDrag = 0.05f;
        public bool useGravity = true;
        public bool isKinematic;
        public Vector3 velocity;
        public Vector3 angularVelocity;
        [NonSerialized] internal Vector3 acceleration, angularAcceleration;

        /// <summary>
        /// Applied at the next physics step, Force over that step (angular ones as if the inertia were the mass).
        /// </summary>
        public void AddForce(Vector3 force)
        {
            acceleration += force / mass;
        }

        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            // The mode argument is ignored and the torque is divided by mass, so every call acts
            // as Force; Unity treats each mode differently and uses the body's inertia tensor
            // rather than its mass.
            angularAcceleration += torque / mass;
        }
    }

    /// <summary>
    /// A solid or trigger volume, placed and scaled by its transform.
    /// </summary>
    public abstract class Collider : Component
    {
        static int sCount;
        [NonSerialized] internal int id = ++sCount;
        public bool isTrigger;

        internal abstract Shape World();

        internal Shape Box(Vector3 center, Vector3 size)
        {
            return new Shape { center = transform.TransformPoint(center), rotation = transform.rotation, half = Abs(Vector3.Scale(size, transform.lossyScale)) * 0.5f };
        }

        internal static Vector3 Abs(Vector3 v) { return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z)); }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal override Shape World() { return Box(Vector3.zero, size); }
    }

    public sealed class SphereCollider : Collider
    {
        public float radius = 0.5f;

        internal override Shape World()
        {
            Vector3 s = Abs(transform.lossyScale);
            return new Shape { sphere = true, center = transform.TransformPoint(Vector3.zero), radius = radius * Mathf.Max(s.x, Mathf.Max(s.y, s.z)) };
        }
    }

    /// <summary>
    /// Collides as the box of its sharedMesh's bounds (a unit box without a mesh).
    /// </summary>
    public sealed class MeshCollider : Collider
    {
        public Mesh sharedMesh;
        internal override Shape World() { return sharedMesh == null ? Box(Vector3.zero, Vector3.one) : Box(sharedMesh.bounds.center, sharedMesh.bounds.size); }
    }

    /// <summary>
    /// A sphere, or a box (half sizes, turned by rotation), in world space.
    /// </summary>
    internal struct Shape
    {
        public bool sphere;
        public Vector3 center, half;
        public Quaternion rotation;
        public float radius;
    }

    public struct ContactPoint
    {
        /// <summary>
        /// This stub gives only the point, whereas Unity's ContactPoint also carries the normal,
        /// the separation and both colliders.
        /// </summary>
        public Vector3 point { get; internal set; }
    }

    /// <summary>
    /// What OnCollisionEnter gets: the other collider and where they touched.
    /// </summary>
    public sealed class Collision
    {
        /// <summary>
        /// This stub gives only the other collider and the contacts, whereas Unity's Collision also
        /// exposes the other game object, its rigidbody and the relative velocity.
        /// </summary>
        public Collider collider { get; internal set; }
        public ContactPoint[] contacts { get; internal set; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
    }

    /// <summary>
    /// This stub's LayerMask is empty, whereas Unity's LayerMask holds an int value, converts to
    /// and from int, and maps layer names.
    /// </summary>
    public struct LayerMask
    {
    }

    public static class Physics
    {
        const float Skin = 0.01f;
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
        internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders()
        {
            return GameObject.live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).ToList();
        }

        /// <summary>
        /// The nearest collider (triggers too) the ray meets within distance; a ray starting inside one misses it.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = default(RaycastHit);
            Vector3 dir = direction.normalized;
            foreach (Collider c in Colliders())
            {
                float t = Hit(c.World(), origin, dir);
                if (t >= 0f && t <= distance && (hitInfo.collider == null || t < hitInfo.distance))
                    hitInfo = new RaycastHit { point = origin + dir * t, distance = t, collider = c };
            }
            return hitInfo.collider != null;
        }

        static float Hit(Shape s, Vector3 origin, Vector3 dir)
        {
            if (s.sphere)
            {
                Vector3 o = origin - s.center;
                float b = Vector3.Dot(o, dir), c = o.sqrMagnitude - s.radius * s.radius, disc = b * b - c;
                return c <= 0f || disc < 0f ? -1f : -b - Mathf.Sqrt(disc);
            }
            Quaternion inv = Quaternion.Inverse(s.rotation);
            Vector3 lo = inv * (origin - s.center), ld = inv * dir;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float o = i == 0 ? lo.x : i == 1 ? lo.y : lo.z, d = i == 0 ? ld.x : i == 1 ? ld.y : ld.z, h = i == 0 ? s.half.x : i == 1 ? s.half.y : s.half.z;
                if (Mathf.Abs(d) < 1e-8f)
                {
                    if (Mathf.Abs(o) > h)
                        return -1f;
                    continue;
                }
                float t1 = (-h - o) / d, t2 = (h - o) / d;
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
            }
            return near > far || near < 0f ? -1f : near;
        }

        /// <summary>
        /// How deep shape a is in shape b (negative: the gap), and the normal from b toward a.
        /// </summary>
        static float Depth(Shape a, Shape b, out Vector3 normal)
        {
            if (a.sphere && b.sphere)
            {
                Vector3 d = a.center - b.center;
                normal = d == Vector3.zero ? Vector3.up : d.normalized;
                return a.radius + b.radius - d.magnitude;
            }
            if (a.sphere)
                return SphereInBox(a, b, out normal);
            if (b.sphere)
            {
                float depth = SphereInBox(b, a, out normal);
                normal = -normal;
                return depth;
            }
            Vector3 ea = Extents(a), eb = Extents(b), gap = a.center - b.center;
            float best = float.PositiveInfinity;
            normal = Vector3.up;
            for (int i = 0; i < 3; i++)
            {
                float g = i == 0 ? gap.x : i == 1 ? gap.y : gap.z;
                float overlap = (i == 0 ? ea.x + eb.x : i == 1 ? ea.y + eb.y : ea.z + eb.z) - Mathf.Abs(g);
                if (overlap < best)
                {
                    best = overlap;
                    normal = new Vector3(i == 0 ? 1f : 0f, i == 1 ? 1f : 0f, i == 2 ? 1f : 0f) * (g < 0f ? -1f : 1f);
                }
            }
            return best;
        }

        static float SphereInBox(Shape sphere, Shape box, out Vector3 normal)
        {
            Vector3 local = Quaternion.Inverse(box.rotation) * (sphere.center - box.center);
            Vector3 h = box.half;
            Vector3 closest = new Vector3(Mathf.Clamp(local.x, -h.x, h.x), Mathf.Clamp(local.y, -h.y, h.y), Mathf.Clamp(local.z, -h.z, h.z));
            Vector3 d = local - closest;
            if (d.sqrMagnitude > 0f)
            {
                normal = box.rotation * d.normalized;
                return sphere.radius - d.magnitude;
            }
            Vector3 inside = h - Collider.Abs(local);
            int axis = inside.x < inside.y && inside.x < inside.z ? 0 : inside.y < inside.z ? 1 : 2;
            float sign = (axis == 0 ? local.x : axis == 1 ? local.y : local.z) < 0f ? -1f : 1f;
            normal = box.rotation * (new Vector3(axis == 0 ? 1f : 0f, axis == 1 ? 1f : 0f, axis == 2 ? 1f : 0f) * sign);
            return sphere.radius + (axis == 0 ? inside.x : axis == 1 ? inside.y : inside.z);
        }

        static Vector3 Extents(Shape s)
        {
            if (s.sphere)
                return new Vector3(s.radius, s.radius, s.radius);
            Vector3 e = Vector3.zero;
            foreach (Vector3 axis in new[] { Vector3.right, Vector3.up, Vector3.forward })
                e += Collider.Abs(s.rotation * axis) * Vector3.Dot(s.half, axis);
            return e;
        }

        /// <summary>
        /// The point of b's surface nearest to p.
        /// </summary>
        static Vector3 Surface(Shape b, Vector3 p)
        {
            if (b.sphere)
                return b.center + (p - b.center).normalized * b.radius;
            Vector3 local = Quaternion.Inverse(b.rotation) * (p - b.center);
            return b.center + b.rotation * new Vector3(Mathf.Clamp(local.x, -b.half.x, b.half.x), Mathf.Clamp(local.y, -b.half.y, b.half.y), Mathf.Clamp(local.z, -b.half.z, b.half.z));
        }

        static (Collider, Collider) Pair(Collider a, Collider b) { return a.id < b.id ? (a, b) : (b, a); }

        /// <summary>
        /// One fixed step: move every body that is not kinematic (gravity, forces, drag, velocity), push it out of
        /// solid colliders, then send OnTriggerEnter and OnCollisionEnter for new touches.
        /// </summary>
        internal static void Simulate(float dt)
        {
            List<Collider> colliders = Colliders();
            var messages = new List<(GameObject, string, object)>();
            foreach (Rigidbody rb in GameObject.live.Where(g => g.activeInHierarchy).Select(g => g.rigidbody).Where(r => r != null).ToList())
            {
                Collider[] own = colliders.Where(c => c.gameObject == rb.gameObject).ToArray();
                Collider[] others = colliders.Where(c => !c.transform.IsChildOf(rb.transform)).ToArray();
                if (!rb.isKinematic)
                {
                    if (rb.useGravity)
                        rb.velocity += gravity * dt;
                    rb.velocity += rb.acceleration * dt;
                    rb.angularVelocity = (rb.angularVelocity + rb.angularAcceleration * dt) * Mathf.Max(0f, 1f - rb.angularDrag * dt);
                    if (rb.angularVelocity.magnitude > 7f)
                        rb.angularVelocity = rb.angularVelocity.normalized * 7f;
                    rb.transform.rotation = Quaternion.AngleAxis(rb.angularVelocity.magnitude * dt * Mathf.Rad2Deg, rb.angularVelocity) * rb.transform.rotation;
                }
                rb.acceleration = rb.angularAcceleration = Vector3.zero;
                // Moved in steps of at most 5 cm, so that thin colliders and triggers are not jumped over.
                int steps = rb.isKinematic ? 1 : (int)Mathf.Clamp(rb.velocity.magnitude * dt / 0.05f + 1f, 1f, 100f);
                for (int i = 0; i < steps; i++)
                {
                    if (!rb.isKinematic)
                        rb.transform.position += rb.velocity * (dt / steps);
                    foreach (Collider a in own)
                        foreach (Collider b in others)
                        {
                            Shape sa = a.World(), sb = b.World();
                            float depth = Depth(sa, sb, out Vector3 n);
                            bool trigger = a.isTrigger || b.isTrigger;
                            if (depth <= 0f || !trigger && rb.isKinematic)
                                continue;
                            bool enter = touching.Add(Pair(a, b));
                            if (trigger)
                            {
                                if (enter)
                                {
                                    messages.Add((a.gameObject, "OnTriggerEnter", b));
                                    messages.Add((b.gameObject, "OnTriggerEnter", a));
                                }
                                continue;
                            }
                            rb.transform.position += n * depth;
                            float into = Vector3.Dot(rb.velocity, n);
                            if (into < 0f)
                                rb.velocity -= n * into;
                            if (enter)
                            {
                                Vector3 point = Surface(sb, sa.center);
                                messages.Add((a.gameObject, "OnCollisionEnter", new Collision { collider = b, contacts = new[] { new ContactPoint { point = point } } }));
                                messages.Add((b.gameObject, "OnCollisionEnter", new Collision { collider = a, contacts = new[] { new ContactPoint { point = point } } }));
                            }
                        }
                }
                // A pair leaves touching once the two colliders are at least Skin apart, so a
                // later overlap counts as a new enter; this stub sends no OnTriggerExit,
                // OnCollisionExit or stay messages, which Unity sends.
                foreach (Collider a in own)
                    foreach (Collider b in others)
                        if (Depth(a.World(), b.World(), out Vector3 n) <= -Skin)
                            touching.Remove(Pair(a, b));
            }
            foreach (var (target, message, arg) in messages)
                foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToArray())
                    b.Send(message, arg);
        }
    }
}
