// Stand-in for the Simple Waypoint System (SWS.PathManager, SWS.splineMove). A plain stand-in, not
// the library: after SetPath the object moves in straight lines through the path's waypoints, each
// leg taking an equal share of `speed` seconds, and stops at the last one.
using UnityEngine;

namespace SWS
{
	public class PathManager : MonoBehaviour
	{
		public Transform[] waypoints;
	}

	public class splineMove : MonoBehaviour
	{
		/// <summary>Time in seconds to run the whole path.</summary>
		public float speed = 5;
		PathManager path;
		float elapsed;

		public void SetPath(PathManager p)
		{
			path = p;
			elapsed = 0;
			transform.position = p.waypoints[0].position;
		}

		public void Update()
		{
			if (path == null || elapsed >= speed) return;
			elapsed += Time.deltaTime;
			var points = path.waypoints;
			float along = Mathf.Clamp01(elapsed / speed) * (points.Length - 1);
			int leg = System.Math.Min((int)along, points.Length - 2);
			transform.position = leg < 0 ? points[0].position : Vector3.Lerp(points[leg].position, points[leg + 1].position, along - leg);
		}
	}
}
