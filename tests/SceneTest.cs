using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the host's part for a test: a fresh scene, its own PlayerPrefs file, a new player's state,
/// and after the test, no exception thrown by a script during an engine call.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected SceneTest()
	{
		EngineHost.Reset();
		PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");
		Stuff.NewPlayer();
		Language.SwitchLanguage("EN");
		UnbiasedTime.Instance.shift = TimeSpan.Zero;
	}

	public virtual void Dispose()
	{
		Assert.Empty(EngineHost.errors);
		File.Delete(PlayerPrefs.FilePath);
	}

	/// <summary>The object at this path ("A/B/C"), made with its parents where they don't exist yet.</summary>
	protected static GameObject Obj(string path, params Type[] components)
	{
		Transform parent = null;
		GameObject go = null;
		foreach (var part in path.Split('/'))
		{
			go = parent == null ? GameObject.Find("/" + part) : parent.Find(part)?.gameObject;
			if (go == null)
			{
				go = new GameObject(part);
				go.transform.parent = parent;
			}
			parent = go.transform;
		}
		foreach (var c in components) go.AddComponent(c);
		return go;
	}

	protected static T Add<T>(string path) where T : Component => Obj(path).AddComponent<T>();

	/// <summary>An object at this path, placed at x.</summary>
	protected static Transform Spot(string path, float x)
	{
		var t = Obj(path).transform;
		t.position = new Vector3(x, 0, 0);
		return t;
	}

	/// <summary>A waypoint path under "Waypoint Manager" ending at x, and its spawn point at -x.</summary>
	protected static Transform SpawnPath(string name, float x)
	{
		Add<SWS.PathManager>("Waypoint Manager/" + name).waypoints = new[] { Spot("Waypoint Manager/" + name + "/w", x) };
		return Spot("spawn_" + name, -x);
	}

	protected static AudioClip Clip(string name, float seconds) => AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false);

	/// <summary>Builds a scene: Awake and Main run once all of it exists, as at a level load.</summary>
	protected static void Build(Action build) => EngineHost.Build(build);
}
