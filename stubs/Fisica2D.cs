// Stand-in for Unity's 2D physics (UnityEngine: Rigidbody2D, the 2D colliders, Collision2D, Bounds,
// LayerMask, Physics2D). It simulates nothing: a body keeps the velocity it is given, and Physics2D
// answers from the colliders' bounds, layers and ignored pairs. The host delivers the contacts.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public bool freezeRotation;

        // A force is taken as a change of velocity, the body's mass being 1.
        public void AddForce(Vector2 force)
        {
            velocity = velocity + force;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        public virtual Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        public override Bounds bounds
        {
            // Unlike Unity's, these bounds ignore the collider's offset and the object's rotation:
            // the box is always centred on the transform.
            get { return new Bounds(transform.position, new Vector3(size.x * System.Math.Abs(transform.localScale.x), size.y * System.Math.Abs(transform.localScale.y), 0)); }
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        public override Bounds bounds
        {
            get { return new Bounds(transform.position, new Vector3(2 * radius * System.Math.Abs(transform.localScale.x), 2 * radius * System.Math.Abs(transform.localScale.y), 0)); }
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public bool Intersects(Bounds b)
        {
            // Only x and y are compared, while Unity's Bounds.Intersects also checks z.
            return System.Math.Abs(center.x - b.center.x) <= (size.x + b.size.x) / 2 && System.Math.Abs(center.y - b.center.y) <= (size.y + b.size.y) / 2;
        }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask)
        {
            return mask.value;
        }

        public static implicit operator LayerMask(int value)
        {
            return new LayerMask { value = value };
        }
    }

    public static class Physics2D
    {
        internal static HashSet<(Collider2D, Collider2D)> ignorados = new HashSet<(Collider2D, Collider2D)>();

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore = true)
        {
            if (ignore)
            {
                ignorados.Add((collider1, collider2));
                ignorados.Add((collider2, collider1));
            }
            else
            {
                ignorados.Remove((collider1, collider2));
                ignorados.Remove((collider2, collider1));
            }
        }

        public static bool GetIgnoreCollision(Collider2D collider1, Collider2D collider2)
        {
            return ignorados.Contains((collider1, collider2));
        }

        static bool Ligado(Collider2D c)
        {
            return c && c.enabled && c.gameObject.activeSelf;
        }

        public static bool IsTouching(Collider2D collider1, Collider2D collider2)
        {
            // Unity answers from the contacts of the last physics step; this stub tests bounds
            // overlap at the moment of the call.
            return Ligado(collider1) && Ligado(collider2) && !GetIgnoreCollision(collider1, collider2) && collider1.bounds.Intersects(collider2.bounds);
        }

        public static Collider2D OverlapBox(Vector2 point, Vector2 size, float angle, int layerMask)
        {
            // The angle is ignored here, unlike Unity, which rotates the box by it.
            Bounds caixa = new Bounds(point, size);
            return Motor.Ativos().SelectMany(g => g.componentes.OfType<Collider2D>())
                .FirstOrDefault(c => c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.bounds.Intersects(caixa));
        }
    }
}
