// Stand-in for the Unity engine: plain 2D physics with axis-aligned boxes. Trigger messages when a
// body's box starts or stops overlapping a trigger's box; Cast counts the solid boxes in a swept path.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public Vector2 offset;
        public bool isTrigger;

        internal (Vector2 min, Vector2 max) Box(Vector2 at) =>
            (new Vector2(at.x + offset.x - size.x / 2, at.y + offset.y - size.y / 2),
             new Vector2(at.x + offset.x + size.x / 2, at.y + offset.y + size.y / 2));

        internal bool Live => enabled && gameObject.activeInHierarchy;
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Only stored in this stub: nothing moves the body by it, unlike Unity, where the physics
        /// step does.
        /// </summary>
        public Vector2 velocity;
        public Vector2 position => transform.position;

        /// <summary>
        /// Moves the transform at once in this stub, while Unity moves the body during the next
        /// physics step.
        /// </summary>
        public void MovePosition(Vector2 position) => transform.position = position;

        /// <summary>
        /// Ignores contactFilter and adds hits that carry no data, unlike Unity, which filters hits
        /// and fills each one.
        /// </summary>
        public int Cast(Vector2 direction, ContactFilter2D contactFilter, List<RaycastHit2D> results, float distance)
        {
            results.Clear();
            BoxCollider2D own = GetComponent<BoxCollider2D>();
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y);
            var start = own.Box(position);
            var end = own.Box(length > 0 ? position + direction * (distance / length) : position);
            var swept = (min: new Vector2(Math.Min(start.min.x, end.min.x), Math.Min(start.min.y, end.min.y)),
                         max: new Vector2(Math.Max(start.max.x, end.max.x), Math.Max(start.max.y, end.max.y)));
            foreach (BoxCollider2D solid in Physics2D.Boxes().Where(b => !b.isTrigger && b.gameObject != gameObject))
                if (Physics2D.Overlap(swept, solid.Box(solid.transform.position)))
                    results.Add(new RaycastHit2D());
            return results.Count;
        }
    }

    public struct ContactFilter2D { }
    public struct RaycastHit2D { }

    public struct ContactPoint2D
    {
        public Vector2 normal;
        public Vector2 point;
    }

    public class Collision2D
    {
        public ContactPoint2D[] contacts = new ContactPoint2D[0];
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(BoxCollider2D body, BoxCollider2D trigger)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static IEnumerable<BoxCollider2D> Boxes() =>
            Frames.All.Select(o => o.GetComponent<BoxCollider2D>()).Where(b => b != null && b.Live).ToList();

        internal static bool Overlap((Vector2 min, Vector2 max) a, (Vector2 min, Vector2 max) b) =>
            a.min.x < b.max.x && a.max.x > b.min.x && a.min.y < b.max.y && a.max.y > b.min.y;

        internal static void Step()
        {
            var boxes = Boxes();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>(
                from body in boxes where body.GetComponent<Rigidbody2D>() != null
                from trigger in boxes where trigger.isTrigger && trigger.gameObject != body.gameObject
                where Overlap(body.Box(body.transform.position), trigger.Box(trigger.transform.position))
                select (body, trigger));
            foreach (var (body, trigger) in now.Except(touching).ToList())
            {
                Frames.Send(trigger.gameObject, "OnTriggerEnter2D", body);
                Frames.Send(body.gameObject, "OnTriggerEnter2D", trigger);
            }
            foreach (var (body, trigger) in touching.Except(now).ToList())
            {
                Frames.Send(trigger.gameObject, "OnTriggerExit2D", body);
                Frames.Send(body.gameObject, "OnTriggerExit2D", trigger);
            }
            touching.Clear();
            touching.UnionWith(now);
        }
    }
}
