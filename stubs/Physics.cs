// Stand-in for Unity's physics (UnityEngine): rays against box and sphere colliders, layer masks, and a rigidbody that
// falls once it is not kinematic and lands in the first collider it reaches, whose OnTriggerEnter it sends to its scripts.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Raycast keeps the nearest enabled collider on a masked layer by shrinking maxDistance to
    /// each closer hit; Rigidbody reuses Hit downward to land.
    /// </summary>
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            foreach (var c in Host.Parts().Where(p => (layerMask >> p.gameObject.layer & 1) != 0).OfType<Collider>())
                if (c.enabled && c.Hit(ray) is float d && d <= maxDistance) { maxDistance = d; hitInfo.collider = c; }
            return hitInfo.collider != null;
        }
    }

    public abstract class Collider : Behaviour
    {
        // How far along the ray it is entered; 0 when the ray starts inside; null when missed.
        internal abstract float? Hit(Ray ray);
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        internal override float? Hit(Ray ray)
        {
            var from = ray.origin - transform.position;
            float[] o = { from.x, from.y, from.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z }, half = { size.x / 2, size.y / 2, size.z / 2 };
            float near = 0, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-6f) { if (Math.Abs(o[i]) > half[i]) return null; continue; }
                float t1 = (-half[i] - o[i]) / d[i], t2 = (half[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2)); far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : null;
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal override float? Hit(Ray ray)
        {
            var from = ray.origin - transform.position;
            float b = Vector3.Dot(from, ray.direction), c = Vector3.Dot(from, from) - radius * radius, disc = b * b - c;
            if (c <= 0) return 0;
            if (disc < 0 || b > 0) return null;
            return -b - MathF.Sqrt(disc);
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        float speed;
        bool landed;

        void Update()
        {
            if (isKinematic || landed) return;
            speed += 9.81f * Time.deltaTime;
            transform.position -= new Vector3(0, speed * Time.deltaTime, 0);
            var down = new Ray(transform.position, new Vector3(0, -1, 0));
            var ground = Host.Parts().OfType<Collider>().FirstOrDefault(c => c.gameObject != gameObject && c.enabled && c.Hit(down) == 0);
            if (ground == null) return;
            landed = true;
            // Unity sends OnTriggerEnter only for trigger colliders, to both objects.
            gameObject.SendMessage("OnTriggerEnter", ground);
        }
    }
}
