// Stand-in for Unity's built-in components (Animation, Animator, AudioSource, Camera, Collider,
// Rigidbody) and its plain physics: every collider is a sphere; Engine.cs moves bodies and sends the
// enter messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode { Default, Once, Loop, PingPong, ClampForever }

    public class AnimationState
    {
        public WrapMode wrapMode;
        public float length = 1;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public AnimationState this[string clip]
        {
            get
            {
                if (!states.TryGetValue(clip, out AnimationState state)) states[clip] = state = new AnimationState();
                return state;
            }
        }

        /// <summary>
        /// Only records the name and always reports success. Unity's Animation.Play returns false
        /// when no such clip can be played.
        /// </summary>
        public bool Play(string clip)
        {
            playing = clip;
            return true;
        }

        public bool IsPlaying(string clip) { return playing == clip; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get { return Engine.Live<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); }
        }
    }

    public class Collider : Component
    {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        /// <summary>
        /// Nothing reads this flag, so bodies here never fall under gravity, unlike in Unity.
        /// </summary>
        public bool useGravity = true;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest active collider that the ray meets within the distance, passing over any that
        /// holds the origin and over triggers.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = maxDistance };
            Vector3 d = direction.normalized;
            // Triggers are always passed over, whereas Unity's Raycast hits them by default.
            foreach (Collider c in Engine.Live<Collider>().Where(c => !c.isTrigger))
            {
                Vector3 toCentre = c.transform.position - origin;
                float along = Vector3.Dot(toCentre, d), apart2 = toCentre.magnitude * toCentre.magnitude - along * along;
                if (toCentre.magnitude <= c.radius || along < 0 || apart2 > c.radius * c.radius) continue;
                float distance = along - (float)System.Math.Sqrt(c.radius * c.radius - apart2);
                if (distance <= hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = distance };
            }
            return hitInfo.collider != null;
        }
    }
}
