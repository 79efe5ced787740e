// Stand-in for Unity's 2D physics: colliders, falling rigidbodies that rest on solid colliders,
// and the trigger and collision messages of colliders that overlap or touch.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public abstract Bounds bounds { get; }
        internal Vector3 Center => transform.TransformPoint(offset);
        internal abstract bool Contains(Vector2 point);

        internal Rigidbody2D Body()
        {
            for (Transform t = transform; !(t is null); t = t.parent)
                if (t.GetComponent<Rigidbody2D>() is Rigidbody2D body) return body;
            return null;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public override Bounds bounds
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                // The box stays axis-aligned and ignores the transform's rotation, whereas Unity's
                // BoxCollider2D rotates with its transform.
                return new Bounds(Center, new Vector3(Math.Abs(size.x * scale.x), Math.Abs(size.y * scale.y), 0));
            }
        }
        internal override bool Contains(Vector2 point) =>
            Math.Abs(point.x - bounds.center.x) <= bounds.extents.x && Math.Abs(point.y - bounds.center.y) <= bounds.extents.y;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal float WorldRadius => radius * Math.Max(Math.Abs(transform.lossyScale.x), Math.Abs(transform.lossyScale.y));
        public override Bounds bounds => new Bounds(Center, new Vector3(2 * WorldRadius, 2 * WorldRadius, 0));
        internal override bool Contains(Vector2 point) => ((Vector3)point - (Vector3)(Vector2)Center).magnitude <= WorldRadius;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public bool isKinematic;
        [NonSerialized] internal float fallSpeed;
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    internal static class Physics
    {
        const float Touching = 0.001f;
        internal static readonly Dictionary<(Collider2D, Collider2D), bool> contacts = new Dictionary<(Collider2D, Collider2D), bool>();

        internal static List<Collider2D> Colliders() =>
            Engine.scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();

        internal static void Step(float deltaTime)
        {
            List<Collider2D> colliders = Colliders();
            Dictionary<Collider2D, Rigidbody2D> bodies = colliders.ToDictionary(c => c, c => c.Body());
            foreach (Rigidbody2D body in Engine.scene.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Rigidbody2D>()).Where(b => b && !b.isKinematic).ToList())
                Fall(body, colliders.Where(c => !c.isTrigger && !ReferenceEquals(bodies[c], body)).ToList(), deltaTime);

            var now = new Dictionary<(Collider2D, Collider2D), bool>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Rigidbody2D bodyA = bodies[a], bodyB = bodies[b];
                    if (bodyA is null && bodyB is null || ReferenceEquals(bodyA, bodyB) || !Overlap(a, b)) continue;
                    // Pairs of kinematic bodies, or a kinematic body and a static collider, get
                    // collision messages here, whereas Unity by default reports kinematic contacts
                    // only against dynamic bodies.
                    now[(a, b)] = a.isTrigger || b.isTrigger;
                }
            foreach (var pair in now) Send(pair.Key, pair.Value, contacts.ContainsKey(pair.Key) ? "Stay" : "Enter");
            foreach (var pair in contacts.Where(p => !now.ContainsKey(p.Key) && p.Key.Item1 && p.Key.Item2).ToList()) Send(pair.Key, pair.Value, "Exit");
            contacts.Clear();
            foreach (var pair in now) contacts[pair.Key] = pair.Value;
        }

        // The body falls and rests on top of a solid collider it overlaps while its centre is above that collider's.
        static void Fall(Rigidbody2D body, List<Collider2D> solids, float deltaTime)
        {
            // Gravity is a fixed 9.81 downward, whereas Unity uses the project's Physics2D.gravity
            // setting.
            body.fallSpeed += 9.81f * body.gravityScale * deltaTime;
            // Bodies only fall straight down, with no velocity, mass or sideways response, unlike
            // Unity's Rigidbody2D.
            body.transform.position -= new Vector3(0, body.fallSpeed * deltaTime, 0);
            foreach (Collider2D own in body.gameObject.GetComponents(typeof(Collider2D)).Cast<Collider2D>())
                foreach (Collider2D solid in solids)
                    if (Overlap(own, solid) && own.Center.y > solid.Center.y)
                    {
                        body.transform.position += new Vector3(0, solid.bounds.max.y - own.bounds.min.y, 0);
                        body.fallSpeed = 0;
                    }
        }

        static void Send((Collider2D a, Collider2D b) pair, bool trigger, string phase)
        {
            if (trigger)
            {
                Engine.Send(pair.a.gameObject, "OnTrigger" + phase + "2D", pair.b);
                Engine.Send(pair.b.gameObject, "OnTrigger" + phase + "2D", pair.a);
            }
            else
            {
                Engine.Send(pair.a.gameObject, "OnCollision" + phase + "2D", new Collision2D { collider = pair.b });
                Engine.Send(pair.b.gameObject, "OnCollision" + phase + "2D", new Collision2D { collider = pair.a });
            }
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a is CircleCollider2D ca && b is CircleCollider2D cb)
                return ((Vector3)(Vector2)ca.Center - (Vector3)(Vector2)cb.Center).magnitude <= ca.WorldRadius + cb.WorldRadius + Touching;
            if (a is CircleCollider2D circle) return CircleBox(circle, b.bounds);
            if (b is CircleCollider2D circle2) return CircleBox(circle2, a.bounds);
            Bounds p = a.bounds, q = b.bounds;
            return Math.Abs(p.center.x - q.center.x) <= p.extents.x + q.extents.x + Touching
                && Math.Abs(p.center.y - q.center.y) <= p.extents.y + q.extents.y + Touching;
        }

        static bool CircleBox(CircleCollider2D circle, Bounds box)
        {
            Vector3 c = circle.Center;
            float dx = Math.Max(Math.Abs(c.x - box.center.x) - box.extents.x, 0), dy = Math.Max(Math.Abs(c.y - box.center.y) - box.extents.y, 0);
            return Math.Sqrt(dx * dx + dy * dy) <= circle.WorldRadius + Touching;
        }
    }
}
