// Stand-in for the Unity engine, written from what the game's scripts call: 2D physics with circles only, no gravity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        public float rotation
        {
            get => transform.rotation.eulerAngles.z;
            set => transform.rotation = Quaternion.Euler(0, 0, value);
        }

        /// <summary>
        /// Moves the body at once, unlike Unity, which moves it during the next physics step.
        /// </summary>
        public void MovePosition(Vector2 position) => this.position = position;
        public void MoveRotation(float angle) => rotation = angle;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) =>
            velocity += force / mass * (mode == ForceMode2D.Impulse ? 1 : Time.fixedDeltaTime);
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public static class Physics2D
    {
        internal static HashSet<(CircleCollider2D, CircleCollider2D)> contacts = new HashSet<(CircleCollider2D, CircleCollider2D)>();

        // Tells both sides of each pair that begins or stops to overlap, then moves the bodies.
        internal static void Step()
        {
            var objects = Engine.scene.Where(go => go.activeInHierarchy).ToList();
            var colliders = objects.SelectMany(go => go.components.OfType<CircleCollider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(CircleCollider2D, CircleCollider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, b) = (colliders[i], colliders[j]);
                    var reach = a.radius * a.transform.localScale.x + b.radius * b.transform.localScale.x;
                    if (((Vector2)(a.transform.position - b.transform.position)).sqrMagnitude >= reach * reach) continue;
                    now.Add((a, b));
                    if (contacts.Contains((a, b))) continue;
                    // Messages go even when neither object has a Rigidbody2D, and solid circles
                    // pass through each other. Unity needs a body on one side and pushes solid
                    // colliders apart.
                    if (a.isTrigger || b.isTrigger)
                    {
                        Tell(a, "OnTriggerEnter2D", b);
                        Tell(b, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        Tell(a, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                        Tell(b, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                    }
                }
            // No OnCollisionExit2D is sent when solid circles part, unlike Unity.
            foreach (var (a, b) in contacts.Where(pair => !now.Contains(pair) && (pair.Item1.isTrigger || pair.Item2.isTrigger)))
            {
                Tell(a, "OnTriggerExit2D", b);
                Tell(b, "OnTriggerExit2D", a);
            }
            contacts = now;
            foreach (var body in objects.Select(go => go.GetComponent<Rigidbody2D>()).Where(rb => rb != null))
                body.position += body.velocity * Time.fixedDeltaTime;
        }

        static void Tell(Component to, string message, object argument)
        {
            if (!Engine.scene.Contains(to.gameObject)) return;
            foreach (var behaviour in to.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Send(behaviour, message, argument);
        }
    }
}
