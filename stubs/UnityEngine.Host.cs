// Stand-in for the engine's player loop (UnityEngine): the host side that a test or the example
// drives. It builds scenes, runs frames (Awake, Main, Start, Update, coroutines, Invoke, OnGUI),
// delivers messages, loads levels and destroys objects. A plain stand-in, not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal sealed class Invocation
		{
			internal readonly MonoBehaviour owner;
			internal readonly string method;
			internal float due;
			internal readonly float rate;
			internal Invocation(MonoBehaviour owner, string method, float due, float rate) { this.owner = owner; this.method = method; this.due = due; this.rate = rate; }
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static int building;
		static bool inFrame;
		static string pendingLevel;
		internal static Vector2? guiClick;

		/// <summary>Builds the named level after Application.LoadLevel has cleared the scene.</summary>
		public static Action<string> LevelBuilder;
		/// <summary>Exceptions thrown by scripts during engine calls; the engine logs them and goes on.</summary>
		public static readonly List<Exception> errors = new List<Exception>();
		public static readonly List<string> log = new List<string>();
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitRequested;
		public static int frameCount { get; private set; }

		/// <summary>Empties the scene and puts time, input and screen back to their start values.</summary>
		public static void Reset()
		{
			foreach (var go in objects.ToList()) Kill(go);
			objects.Clear(); coroutines.Clear(); invokes.Clear(); doomed.Clear(); keys.Clear();
			errors.Clear(); log.Clear(); openedURLs.Clear();
			building = 0; inFrame = false; pendingLevel = null; guiClick = null; quitRequested = false; frameCount = 0;
			LevelBuilder = null;
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; Time.realtimeSinceStartup = 0;
			Screen.width = 1280; Screen.height = 720;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Application.loadedLevelName = "";
			GUI.drawn.Clear();
		}

		/// <summary>A GameObject kept out of the scene, as a prefab asset: its scripts don't run until it is instantiated.</summary>
		public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

		/// <summary>Runs a scene build: Awake and Main wait until every object of the build exists.</summary>
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			Wake();
		}

		public static void Click(GameObject go) => go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
		/// <summary>The key counts as pressed down during the next frame.</summary>
		public static void PressKey(KeyCode key) => keys.Add(key);
		internal static bool KeyDown(KeyCode key) => keys.Contains(key);
		/// <summary>A click at this screen point, seen by the GUI.Button under it in the next OnGUI pass.</summary>
		public static void ClickGUI(Vector2 point) => guiClick = point;

		public static void ApplicationPause(bool paused)
		{
			foreach (var b in Behaviours().Where(b => b.awoken && b.gameObject.activeInHierarchy))
				Call(b, "OnApplicationPause", new object[] { paused });
		}

		public static void Run(float seconds, float dt = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += dt) Frame(dt);
		}

		public static void Frame(float dt = 0.02f)
		{
			inFrame = true;
			frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += dt;
			try
			{
				foreach (var b in Behaviours().Where(Runs).Where(b => !b.started))
				{
					b.started = true;
					Call(b, "Start", null);
				}
				foreach (var inv in invokes.ToList())
				{
					if (inv.owner.destroyed || Time.time < inv.due) continue;
					if (inv.rate < 0) invokes.Remove(inv); else inv.due += inv.rate;
					Call(inv.owner, inv.method, null);
				}
				foreach (var b in Behaviours().Where(b => Runs(b) && b.started)) Call(b, "Update", null);
				foreach (var c in coroutines.ToList())
					if (!c.done && c.steppedFrame < frameCount && Time.time >= c.resumeAt) Step(c);
				coroutines.RemoveAll(c => c.done);
				GUI.drawn.Clear();
				foreach (var b in Behaviours().Where(b => Runs(b) && b.started)) Call(b, "OnGUI", null);
				guiClick = null;
				foreach (var d in doomed.ToList())
					if (Time.time >= d.at) { doomed.Remove(d); Kill(d.obj); }
			}
			finally
			{
				inFrame = false;
				keys.Clear();
			}
			if (pendingLevel != null) LoadPending();
		}

		internal static IEnumerable<GameObject> SceneObjects() => objects.Where(g => g.inScene).ToList();
		static IEnumerable<MonoBehaviour> Behaviours() =>
			SceneObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed).ToList();
		static bool Runs(MonoBehaviour b) => b.enabled && b.awoken && !b.destroyed && b.gameObject.activeInHierarchy;

		/// <summary>Calls Awake, then Main, on every active script in the scene that has not woken yet.</summary>
		internal static void Wake()
		{
			if (building > 0) return;
			foreach (var b in Behaviours().Where(b => !b.awoken && b.gameObject.activeInHierarchy))
			{
				if (b.awoken || b.destroyed) continue;
				b.awoken = true;
				Call(b, "Awake", null);
				Call(b, "Main", null);
			}
		}

		static MethodInfo Method(Type type, string name, int args)
		{
			for (; type != null && type != typeof(MonoBehaviour); type = type.BaseType)
			{
				var m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
				if (m != null) return m;
			}
			return null;
		}

		/// <summary>Calls a script method by name; one that returns IEnumerator runs as a coroutine.</summary>
		static bool Call(MonoBehaviour b, string name, object[] args)
		{
			var m = Method(b.GetType(), name, args?.Length ?? 0);
			if (m == null) return false;
			try
			{
				if (m.Invoke(b, args) is IEnumerator routine) StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				errors.Add(e.InnerException);
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		internal static void Message(IEnumerable<GameObject> targets, string name, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (var go in targets.ToList().Where(g => g.activeInHierarchy))
				foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
					received |= Call(b, name, Method(b.GetType(), name, 1) != null ? new[] { value } : null);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		/// <summary>Runs the coroutine to its next yield: WaitForSeconds resumes it after that (scaled) time, anything else next frame.</summary>
		static void Step(Coroutine c)
		{
			c.steppedFrame = frameCount;
			if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
				c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			}
			catch (Exception e) { errors.Add(e); Debug.LogError(e); c.done = true; }
		}

		internal static void Destroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null)) return;
			doomed.Add((obj, Time.time + t));
			if (!inFrame && t <= 0) { doomed.RemoveAt(doomed.Count - 1); Kill(obj); }
		}

		static void Kill(Object obj)
		{
			if (obj is Component c && !(obj is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			var go = obj as GameObject ?? (obj as Transform)?.gameObject;
			if (go == null || go.destroyed) return;
			go.transform.parent?.children.Remove(go.transform);
			foreach (var t in go.transform.Tree().ToList())
			{
				t.gameObject.destroyed = true;
				t.gameObject.components.ForEach(x => x.destroyed = true);
				objects.Remove(t.gameObject);
			}
		}

		internal static void LoadLevel(string name)
		{
			pendingLevel = name;
			if (!inFrame) LoadPending();
		}

		static void LoadPending()
		{
			var name = pendingLevel;
			pendingLevel = null;
			foreach (var go in SceneObjects().Where(g => g.transform.parent == null && !g.keepOnLoad)) Kill(go);
			Application.loadedLevelName = name;
			Build(() => LevelBuilder?.Invoke(name));
		}

		/// <summary>Copies the object with its children and components; references inside the copy point at the copy.</summary>
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var clone = CloneTree(source, map);
			clone.name = source.name + "(Clone)";
			foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform))) Remap(c, map);
			clone.transform.position = position ?? source.transform.position;
			clone.transform.rotation = rotation ?? source.transform.rotation;
			Wake();
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { active = source.active, tag = source.tag };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var copy = c.Copy();
				copy.owner = go;
				if (copy is MonoBehaviour b) { b.awoken = false; b.started = false; }
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (var child in source.transform.children.ToList())
				CloneTree(child.gameObject, map).transform.parent = go.transform;
			return go;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var v = f.GetValue(c);
					if (v is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
					else if (v is Array a && f.FieldType.IsArray)
					{
						var copy = (Array)a.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var m)) copy.SetValue(m, i);
						f.SetValue(c, copy);
					}
				}
		}
	}
}
