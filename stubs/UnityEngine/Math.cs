// Stand-in for Unity's Vector3 and Quaternion: plain value types with what the game's scripts and the
// engine stand-in need. A Quaternion here carries its rotation as Euler angles in degrees.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        /// <summary>
        /// Only an exact zero length gives zero here. Unity also returns zero for very small
        /// lengths.
        /// </summary>
        public Vector3 normalized { get { float m = magnitude; return m > 0 ? this / m : zero; } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 step = target - current;
            float distance = step.magnitude;
            return distance <= maxDistanceDelta ? target : current + step / distance * maxDistanceDelta;
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// Angles are kept as given, in degrees, with no wrapping. Unity stores a true quaternion
        /// and reads eulerAngles back in 0 to 360.
        /// </summary>
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }

        /// <summary>Turns Vector3.forward by the pitch (x) and yaw (y) angles; roll does not move it.</summary>
        public Vector3 Forward()
        {
            double pitch = eulerAngles.x * Math.PI / 180, yaw = eulerAngles.y * Math.PI / 180;
            return new Vector3((float)(Math.Cos(pitch) * Math.Sin(yaw)), (float)-Math.Sin(pitch), (float)(Math.Cos(pitch) * Math.Cos(yaw)));
        }

        public static Quaternion LookRotation(Vector3 direction)
        {
            Vector3 d = direction.normalized;
            double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI, pitch = -Math.Asin(d.y) * 180 / Math.PI;
            return Euler((float)pitch, (float)yaw, 0);
        }
    }
}
