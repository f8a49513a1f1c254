// Stand-in for Unity's physics and camera (not Unity's code): colliders are boxes along the world
// axes, Physics.Raycast finds the nearest one a ray enters, and trigger contacts are sent as
// OnTriggerEnter and OnTriggerExit after each physics step.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal virtual Vector3 half => new Vector3(0.5f, 0.5f, 0.5f);
        internal virtual Vector3 middle => transform.position;
        internal bool live => enabled && !destroyed && gameObject.activeInHierarchy;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
        internal override Vector3 half => size / 2;
        internal override Vector3 middle => transform.position + center;
    }

    public class CharacterController : Collider
    {
        public float height = 2;
        public float radius = 0.5f;
        /// <summary>
        /// The controller is a box of radius by height by radius here, with no center offset, while
        /// Unity's CharacterController is a capsule.
        /// </summary>
        internal override Vector3 half => new Vector3(radius, height / 2, radius);
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
    }

    public static class Physics
    {
        static IEnumerable<Collider> Live() =>
            Engine.objects.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.live);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float best = float.MaxValue;
            foreach (var c in Live())
            {
                float enter = 0, leave = float.MaxValue;
                var lo = c.middle - c.half;
                var hi = c.middle + c.half;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] min = { lo.x, lo.y, lo.z }, max = { hi.x, hi.y, hi.z };
                for (int i = 0; i < 3 && enter <= leave; i++)
                {
                    if (System.MathF.Abs(d[i]) < 1e-7f)
                    {
                        if (o[i] <= min[i] || o[i] >= max[i]) enter = float.MaxValue;
                        continue;
                    }
                    float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                    enter = System.Math.Max(enter, System.Math.Min(t1, t2));
                    leave = System.Math.Min(leave, System.Math.Max(t1, t2));
                }
                bool inside = System.Math.Abs(ray.origin.x - c.middle.x) < c.half.x
                    && System.Math.Abs(ray.origin.y - c.middle.y) < c.half.y && System.Math.Abs(ray.origin.z - c.middle.z) < c.half.z;
                if (inside || enter > leave || enter > maxDistance || enter >= best) continue;
                best = enter;
                hitInfo = new RaycastHit { collider = c, distance = enter, point = ray.GetPoint(enter) };
            }
            return hitInfo.collider != null;
        }

        static bool Overlap(Collider a, Collider b)
        {
            var d = a.middle - b.middle;
            var h = a.half + b.half;
            return System.Math.Abs(d.x) < h.x && System.Math.Abs(d.y) < h.y && System.Math.Abs(d.z) < h.z;
        }

        /// <summary>Sends the trigger contacts that began or ceased with this physics step.</summary>
        internal static void Contacts()
        {
            var all = Live().ToList();
            var now = new HashSet<(Collider, Collider)>();
            // No Rigidbody is needed for a trigger contact here, while Unity sends trigger
            // messages only when one of the pair has a Rigidbody or is a CharacterController.
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                    if ((all[i].isTrigger || all[j].isTrigger) && all[i].gameObject != all[j].gameObject && Overlap(all[i], all[j]))
                        now.Add((all[i], all[j]));
            var begun = now.Where(p => !Engine.contacts.Contains(p)).ToList();
            var ended = Engine.contacts.Where(p => !now.Contains(p) && p.Item1.live && p.Item2.live).ToList();
            Engine.contacts = now;
            foreach (var (a, b) in begun) Tell(a, b, "OnTriggerEnter");
            foreach (var (a, b) in ended) Tell(a, b, "OnTriggerExit");
        }

        static void Tell(Collider a, Collider b, string message)
        {
            foreach (var m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Send(m, message, b);
            foreach (var m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Send(m, message, a);
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main => Engine.objects
            .Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>The point at depth z in front of the camera, in a plain perspective view.</summary>
        Vector3 View(Vector3 screen, float z)
        {
            float tan = System.MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            return new Vector3((screen.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height * z,
                (screen.y / Screen.height * 2 - 1) * tan * z, z);
        }

        /// <summary>
        /// The ray starts at the camera's position here, while Unity's ScreenPointToRay starts it
        /// on the near clipping plane.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.rotation * View(position, 1));
        public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + transform.rotation * View(position, position.z);
    }
}
