// Engine stand-in: colliders, Rigidbody, CharacterController and Physics.Raycast; there is no physics simulation.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    // An axis-aligned box at transform.position + center, of size.
    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
    }

    public class CharacterController : Collider
    {
        public bool isGrounded;

        // Translates; nothing collides.
        public void Move(Vector3 motion)
        {
            transform.position = transform.position + motion;
        }
    }

    // Keeps a velocity that nothing integrates.
    public class Rigidbody : Component
    {
        public Vector3 velocity = Vector3.zero;

        // A force over one physics step of 0.02 s on a mass of 1, as the engine's defaults.
        public void AddForce(Vector3 force)
        {
            velocity = velocity + force * 0.02f;
        }

        public void AddForce(float x, float y, float z)
        {
            AddForce(new Vector3(x, y, z));
        }
    }

    public class Collision
    {
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, float maxDistance)
        {
            return Raycast(ray, out RaycastHit hit, maxDistance);
        }

        // The nearest enabled BoxCollider of an active object that the ray enters within maxDistance;
        // a box that holds the ray's origin is not hit, as in the engine.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float best = float.PositiveInfinity;
            Vector3 d = ray.direction;
            foreach (Component c in Registry.components)
            {
                if (!(c is BoxCollider box) || box.destroyed || !box.enabled || !box.gameObject.activeInHierarchy)
                    continue;
                Vector3 centre = box.transform.position + box.center;
                Vector3 min = centre - box.size * 0.5f;
                Vector3 max = centre + box.size * 0.5f;
                if (!Slab(ray.origin.x, d.x, min.x, max.x, out float n1, out float f1)
                    || !Slab(ray.origin.y, d.y, min.y, max.y, out float n2, out float f2)
                    || !Slab(ray.origin.z, d.z, min.z, max.z, out float n3, out float f3))
                    continue;
                float near = System.Math.Max(n1, System.Math.Max(n2, n3));
                float far = System.Math.Min(f1, System.Math.Min(f2, f3));
                if (near > far || near < 0 || near > maxDistance || near >= best)
                    continue;
                best = near;
                hitInfo.collider = box;
                hitInfo.distance = near;
                hitInfo.point = ray.origin + d * near;
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float origin, float dir, float min, float max, out float near, out float far)
        {
            if (System.Math.Abs(dir) < 1e-9f)
            {
                near = float.NegativeInfinity;
                far = float.PositiveInfinity;
                return origin >= min && origin <= max;
            }
            float a = (min - origin) / dir, b = (max - origin) / dir;
            near = System.Math.Min(a, b);
            far = System.Math.Max(a, b);
            return true;
        }
    }
}
