// Stand-in for the engine's services and built-in components (UnityEngine): Application, Screen,
// Input, Time, PlayerPrefs, Debug, audio, animation, physics bodies, renderers, particles, cameras
// and the immediate-mode GUI. A plain stand-in with the members the scripts call, not the engine:
// nothing is drawn or heard; each keeps the state the scripts and the host read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum KeyCode { None, Escape, Space, Return }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>Set by the host to stand for the device's network state.</summary>
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		/// <summary>Clears the scene (but DontDestroyOnLoad objects) and lets the host build the level, at the end of the frame.</summary>
		public static void LoadLevel(string name) => EngineHost.LoadLevel(name);
		public static void Quit() => EngineHost.quitRequested = true;
		public static void OpenURL(string url) => EngineHost.openedURLs.Add(url);
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => EngineHost.KeyDown(key);
	}

	public static class Time
	{
		public static float time { get; set; }
		public static float deltaTime { get; set; }
		public static float timeScale { get; set; } = 1;
		public static float realtimeSinceStartup { get; set; }
	}

	/// <summary>Kept in a JSON file so that values last between runs; a test points FilePath at its own file.</summary>
	public static class PlayerPrefs
	{
		class Store { public Dictionary<string, int> ints { get; set; } = new(); public Dictionary<string, string> strings { get; set; } = new(); }
		static Store store;
		static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");

		public static string FilePath
		{
			get => path;
			set { path = value; store = null; }
		}

		static Store Data => store ??= File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
		static void Write() => File.WriteAllText(path, JsonSerializer.Serialize(store));

		public static bool HasKey(string key) => Data.ints.ContainsKey(key) || Data.strings.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => Data.ints.TryGetValue(key, out var v) ? v : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Data.strings.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetInt(string key, int value) { Data.strings.Remove(key); Data.ints[key] = value; Write(); }
		public static void SetString(string key, string value) { Data.ints.Remove(key); Data.strings[key] = value; Write(); }
	}

	public static class Debug
	{
		public static void Log(object message) => EngineHost.log.Add("" + message);
		public static void LogError(object message) => EngineHost.log.Add("Error: " + message);
	}

	public sealed class AudioClip : Object
	{
		public float length { get; private set; }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
			new AudioClip { name = name, length = (float)lengthSamples / frequency };
	}

	/// <summary>A clip plays for its length (in real time, whatever the time scale), or until stopped when looping.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1, pitch = 1;
		float playedAt = -1;

		public bool isPlaying => playedAt >= 0 && clip != null && (loop || Time.realtimeSinceStartup - playedAt < clip.length);
		public void Play() => playedAt = Time.realtimeSinceStartup;
		public void Stop() => playedAt = -1;
	}

	public sealed class AnimationState
	{
		public float speed = 1;
	}

	/// <summary>Keeps which clip plays; "" is the default clip that Play() starts.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing { get; private set; }
		public bool isPlaying => playing != null;
		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();
		public bool Play() => Play("");
		public bool Play(string animation) { playing = animation; return true; }
		public void CrossFade(string animation, float fadeLength) => playing = animation;
		public void Rewind(string name) { if (playing == name) playing = null; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1;
		const float step = 0.02f;
		/// <summary>A force applied over one physics step changes the velocity by force / mass * step.</summary>
		public void AddForce(Vector3 force) => velocity = velocity + force * (step / mass);
		public void AddTorque(float x, float y, float z) => angularVelocity = angularVelocity + new Vector3(x, y, z) * (step / mass);
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public void SetColor(string propertyName, Color color) => colors[propertyName] = color;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; } = new Material();
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public int width { get; }
		public int height { get; }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	/// <summary>No physics is simulated; the layer setting has nothing to act on.</summary>
	public static class Physics
	{
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore) { }
	}

	/// <summary>Immediate-mode GUI: nothing is drawn; each frame keeps the texts shown, and a Button
	/// reports the host's click (EngineHost.ClickGUI) when the point lies inside it.</summary>
	public static class GUI
	{
		public static readonly List<string> drawn = new List<string>();

		public static bool Button(Rect position, string text)
		{
			drawn.Add(text);
			if (EngineHost.guiClick is Vector2 p && position.Contains(p)) { EngineHost.guiClick = null; return true; }
			return false;
		}
		public static void Label(Rect position, string text) => drawn.Add(text);
		public static void Box(Rect position, string text) => drawn.Add(text);
	}
}
