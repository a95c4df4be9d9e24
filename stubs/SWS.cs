// Stand-in for the SWS waypoint system: splineMove and minimalMove walk their waypoints at a speed,
// MoveAnimator measures the speed its object moves at. Written from the game's scripts that call them.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public enum LoopType { none, loop }

        /// <summary>The places to walk through; the first is usually where the object stands.</summary>
        public Vector3[] waypoints = new Vector3[0];
        public float speed = 5;
        public LoopType loopType = LoopType.none;
        /// <summary>The index of the last waypoint reached.</summary>
        public int currentPoint;
        bool paused, stopped;

        void Update()
        {
            if (paused || stopped || waypoints.Length < 2) return;
            int next = (currentPoint + 1) % waypoints.Length;
            if (next == 0 && loopType == LoopType.none) return;
            transform.position = Vector3.MoveTowards(transform.position, waypoints[next], speed * Time.deltaTime);
            if (Vector3.Distance(transform.position, waypoints[next]) < 0.001f) currentPoint = next;
        }

        public void Pause() { paused = true; }
        public void Resume() { paused = false; }
        public void Stop() { stopped = true; }
    }

    public class minimalMove : splineMove { }

    public class MoveAnimator : MonoBehaviour
    {
        public float speed;
        Vector3 lastPosition;

        void Start() { lastPosition = transform.position; }

        void Update()
        {
            speed = Time.deltaTime > 0 ? Vector3.Distance(transform.position, lastPosition) / Time.deltaTime : 0;
            lastPosition = transform.position;
        }
    }
}
