// Stand-in for the Unity engine (UnityEngine): colliders, bodies, the camera and ray casts. Bodies
// are not simulated: a Rigidbody keeps the velocity it is given and does not move, and contacts
// and triggers come from Engine.SendTriggerEnter / SendControllerColliderHit. Ray casts are real
// geometry against box colliders.
using System;

namespace UnityEngine
{
    // A box of the given size centred on its transform's position plus center.
    public class Collider : Component
    {
        public bool enabled = true;
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal bool Intersect(Ray ray, out float distance)
        {
            distance = 0f;
            // The box stays aligned with the world axes whatever the transform's rotation, unlike
            // Unity's BoxCollider, which turns with its transform.
            Vector3 middle = transform.position + center;
            double near = double.NegativeInfinity;
            double far = double.PositiveInfinity;
            float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] low = { middle.x - size.x / 2, middle.y - size.y / 2, middle.z - size.z / 2 };
            float[] high = { middle.x + size.x / 2, middle.y + size.y / 2, middle.z + size.z / 2 };
            for (int axis = 0; axis < 3; axis++)
            {
                if (Math.Abs(direction[axis]) < 1e-9)
                {
                    if (origin[axis] < low[axis] || origin[axis] > high[axis])
                    {
                        return false;
                    }
                    continue;
                }
                double t1 = (low[axis] - origin[axis]) / direction[axis];
                double t2 = (high[axis] - origin[axis]) / direction[axis];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            if (far < Math.Max(near, 0))
            {
                return false;
            }
            // A ray that starts inside the box hits it at distance 0 here, while Unity's
            // Physics.Raycast does not report colliders that contain its origin.
            distance = (float)Math.Max(near, 0);
            return true;
        }
    }

    public class CharacterController : Collider
    {
        public void Move(Vector3 motion)
        {
            // This only shifts the position, with no collision, sliding or
            // OnControllerColliderHit, all of which Unity's CharacterController.Move performs.
            transform.position = transform.position + motion;
        }
    }

    public class ControllerColliderHit
    {
        public ControllerColliderHit(Collider collider)
        {
            this.collider = collider;
        }

        public Collider collider { get; private set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            bool hit = false;
            foreach (GameObject gameObject in Engine.objects)
            {
                if (!gameObject.activeInHierarchy)
                {
                    continue;
                }
                foreach (Collider collider in gameObject.GetComponents<Collider>())
                {
                    if (collider.enabled && collider.Intersect(ray, out float distance) && distance <= maxDistance && (!hit || distance < hitInfo.distance))
                    {
                        hit = true;
                        hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, distance = distance, collider = collider };
                    }
                }
            }
            return hit;
        }
    }

    // An orthographic view along +z: a screen pixel (x, y) lies (x - 400, y - 300) / 100 units
    // from the camera's position, on an 800 x 600 screen.
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                // The first enabled camera on an active object is taken, whatever its tag. Unity's
                // Camera.main looks only for a camera tagged MainCamera.
                foreach (GameObject gameObject in Engine.objects)
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (camera != null && camera.enabled && gameObject.activeInHierarchy)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 offset = new Vector3((position.x - 400f) / 100f, (position.y - 300f) / 100f, 0f);
            return new Ray(transform.position + offset, Vector3.forward);
        }
    }
}
