// Stand-in for Unity's built-in components (UnityEngine): not part of the game. Rendering and sound
// are devices that are not here: renderers, lights and audio sources keep what they are told.
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }

    public class Canvas : Component
    {
    }

    public class Light : Component
    {
        public float intensity = 1;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool mute;
        public bool loop;
        public float pitch = 1;
        public bool isPlaying { get; private set; }
        /// <summary>The last clip played, by Play or PlayOneShot.</summary>
        public AudioClip lastPlayed { get; private set; }

        public void Play()
        {
            // Nothing here ever sets it back to false; in Unity it turns false when a non-looping
            // clip finishes.
            isPlaying = true;
            lastPlayed = clip;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            lastPlayed = oneShot;
        }
    }

    /// <summary>Plays when its object becomes active; after its duration it stops and tells its object.</summary>
    public class ParticleSystem : Component
    {
        /// <summary>
        /// A new Unity particle system has a duration of 5 seconds, ten times this default.
        /// </summary>
        public float duration = 0.5f;
        public float time { get; private set; }
        public bool isPlaying { get; private set; }

        internal override void OnBecameActive()
        {
            PlayerLoop.Step(this);
            Play();
        }

        public void Play()
        {
            time = 0;
            isPlaying = true;
        }

        internal override void Step(float dt)
        {
            if (!isPlaying)
            {
                return;
            }
            time += dt;
            if (time >= duration)
            {
                isPlaying = false;
                // This stub sends the message every time the duration runs out; Unity sends it
                // only when the stop action is Callback, after the last particles die.
                gameObject.SendMessage("OnParticleSystemStopped");
            }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        internal override void OnBecameActive()
        {
            PlayerLoop.Step(this);
        }

        /// <summary>A force applied for one physics step of 0.02 s.</summary>
        public void AddForce(Vector3 force)
        {
            velocity += force * (0.02f / mass);
        }

        internal override void Step(float dt)
        {
            // Only velocity moves the body here, with no gravity, drag or collisions, whereas
            // Unity's Rigidbody falls under gravity by default.
            transform.position += velocity * dt;
        }
    }

    /// <summary>An axis-aligned box around its object's position.</summary>
    public class BoxCollider : Component
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public float distance;
        public BoxCollider collider;
    }

    public static class Physics
    {
        /// <summary>The nearest box the ray meets within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            bool found = false;
            foreach (GameObject go in GameObject.sceneObjects.Where(g => g.activeInHierarchy))
            {
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (box == null)
                {
                    continue;
                }
                // The box here ignores the object's rotation and scale, which Unity's BoxCollider
                // follows.
                Vector3 c = go.transform.position + box.center;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
                float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] lo = { c.x - box.size.x / 2, c.y - box.size.y / 2, c.z - box.size.z / 2 };
                float[] hi = { c.x + box.size.x / 2, c.y + box.size.y / 2, c.z + box.size.z / 2 };
                float tNear = 0, tFar = maxDistance;
                int axis = -1;
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    if (System.Math.Abs(d[i]) < 1e-6f)
                    {
                        miss = o[i] < lo[i] || o[i] > hi[i];
                        continue;
                    }
                    float t1 = (lo[i] - o[i]) / d[i];
                    float t2 = (hi[i] - o[i]) / d[i];
                    if (t1 > t2)
                    {
                        (t1, t2) = (t2, t1);
                    }
                    if (t1 > tNear)
                    {
                        tNear = t1;
                        axis = i;
                    }
                    tFar = System.Math.Min(tFar, t2);
                    miss = tNear > tFar;
                }
                if (miss || axis < 0 || (found && tNear >= hitInfo.distance))
                {
                    continue;
                }
                float[] n = new float[3];
                n[axis] = d[axis] > 0 ? -1 : 1;
                hitInfo = new RaycastHit
                {
                    point = ray.origin + ray.direction * tNear,
                    normal = new Vector3(n[0], n[1], n[2]),
                    distance = tNear,
                    collider = box
                };
                found = true;
            }
            return found;
        }
    }

    /// <summary>An orthographic camera on a screen of 800 x 600 pixels.</summary>
    public class Camera : Behaviour
    {
        public const float pixelWidth = 800;
        public const float pixelHeight = 600;
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                // Takes the first active camera in creation order, with no tag or enabled check;
                // Unity's Camera.main needs the MainCamera tag.
                return GameObject.sceneObjects.Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.gameObject.activeInHierarchy);
            }
        }

        private float PixelsPerUnit
        {
            get { return pixelHeight / 2 / orthographicSize; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            Quaternion r = transform.rotation;
            float dx = (screen.x - pixelWidth / 2) / PixelsPerUnit;
            float dy = (screen.y - pixelHeight / 2) / PixelsPerUnit;
            return transform.position + r * Vector3.right * dx + r * Vector3.up * dy + r * Vector3.forward * screen.z;
        }

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            Quaternion r = transform.rotation;
            Vector3 d = world - transform.position;
            return new Vector3(Vector3.Dot(d, r * Vector3.right) * PixelsPerUnit + pixelWidth / 2,
                Vector3.Dot(d, r * Vector3.up) * PixelsPerUnit + pixelHeight / 2, Vector3.Dot(d, r * Vector3.forward));
        }

        public Ray ScreenPointToRay(Vector3 screen)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(screen.x, screen.y, 0)), transform.forward);
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>UI objects lie on an overlay canvas, where world points are screen points.</summary>
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return worldPoint;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint)
        {
            Vector3 p = rect.position;
            return rect.rect.Contains(new Vector2(screenPoint.x - p.x, screenPoint.y - p.y));
        }
    }
}
