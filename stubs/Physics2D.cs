// Stand-in for the Unity engine: simple 2D physics (box colliders, bodies that move by their velocity, triggers).
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    public class Collider2D : Component
    {
        public bool isTrigger;

        public virtual bool OverlapPoint(Vector2 point) => false;

        internal virtual bool Overlaps(Collider2D other) => false;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        public override bool OverlapPoint(Vector2 point) =>
            System.Math.Abs(point.x - transform.position.x) <= size.x / 2 && System.Math.Abs(point.y - transform.position.y) <= size.y / 2;

        internal override bool Overlaps(Collider2D other) => other is BoxCollider2D box &&
            System.Math.Abs(box.transform.position.x - transform.position.x) < (size.x + box.size.x) / 2 &&
            System.Math.Abs(box.transform.position.y - transform.position.y) < (size.y + box.size.y) / 2;
    }

    /// <summary>
    /// Bodies here feel no gravity and never collide; in Unity a default body falls, and
    /// non-trigger colliders push each other apart.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        internal Vector2? target;

        public void MovePosition(Vector2 position) => target = position;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) =>
            velocity += force * ((mode == ForceMode2D.Impulse ? 1 : Time.deltaTime) / mass);
    }

    public static class Physics2D
    {
        public static Collider2D OverlapPoint(Vector2 point) => Engine.Live<Collider2D>().FirstOrDefault(c => c.OverlapPoint(point));
    }
}
