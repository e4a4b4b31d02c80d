// Stand-in for Simple Waypoint System (SWS.PathManager, SWS.splineMove). A plain stand-in, not the
// library: after SetPath, the object moves in straight lines through the path's waypoints at an even
// pace, so that it reaches the last waypoint `speed` seconds later, and then stops.
using System;
using UnityEngine;

namespace SWS
{
    /// <summary>A path: its waypoints in order.</summary>
    public class PathManager : MonoBehaviour
    {
        public Transform[] waypoints;
    }

    /// <summary>Moves its object along a PathManager's waypoints.</summary>
    public class splineMove : MonoBehaviour
    {
        /// <summary>Time in seconds to run the whole path.</summary>
        public float speed = 5f;

        private PathManager path;
        private float elapsed;
        private bool moving;

        /// <summary>Starts the object at the path's first waypoint and sets it moving.</summary>
        public void SetPath(PathManager p)
        {
            path = p;
            elapsed = 0f;
            moving = p != null && p.waypoints != null && p.waypoints.Length > 0;
            if (moving) transform.position = p.waypoints[0].position;
        }

        public void Update()
        {
            if (!moving) return;
            if (path == null || path.waypoints == null || path.waypoints.Length == 0) { moving = false; return; }
            elapsed += Time.deltaTime;
            float t = speed > 0f ? Math.Min(elapsed / speed, 1f) : 1f;
            transform.position = PointAt(path.waypoints, t);
            if (t >= 1f) moving = false;
        }

        // The point a fraction t (0..1) of the way along the line through the points, by length
        // (by count of legs when they all coincide).
        private static Vector3 PointAt(Transform[] points, float t)
        {
            int legs = points.Length - 1;
            if (legs <= 0) return points[0].position;
            float[] len = new float[legs];
            float total = 0f;
            for (int i = 0; i < legs; i++)
            {
                len[i] = Distance(points[i].position, points[i + 1].position);
                total += len[i];
            }
            float left = t * (total > 0f ? total : legs);
            for (int i = 0; i < legs; i++)
            {
                float leg = total > 0f ? len[i] : 1f;
                if (left <= leg || i == legs - 1)
                {
                    float f = leg > 0f ? Math.Min(left / leg, 1f) : 1f;
                    return Mix(points[i].position, points[i + 1].position, f);
                }
                left -= leg;
            }
            return points[legs].position;
        }

        private static float Distance(Vector3 a, Vector3 b)
        {
            float x = b.x - a.x, y = b.y - a.y, z = b.z - a.z;
            return (float)Math.Sqrt(x * x + y * y + z * z);
        }

        private static Vector3 Mix(Vector3 a, Vector3 b, float f)
        {
            return new Vector3(a.x + (b.x - a.x) * f, a.y + (b.y - a.y) * f, a.z + (b.z - a.z) * f);
        }
    }
}
