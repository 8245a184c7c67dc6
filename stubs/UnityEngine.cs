// Stand-in for the Unity engine (namespace UnityEngine), not the engine: only the members the game's
// scripts call, plus Engine, Input.Press and Social sign-in for the host's part to drive them.
// Nothing is drawn; a frame calls the scripts' methods by name as the engine does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The host's side of the engine: the objects in the scene, the clock and the frame loop.
	/// </summary>
	public static class Engine {

		internal static List<GameObject> objects = new List<GameObject>();
		static List<Repeat> repeats = new List<Repeat>();
		static int frames;

		/// <summary>Seconds on the clock, which advances 1/60 s a frame.</summary>
		public static double time { get { return frames / 60.0; } }

		/// <summary>
		/// Runs one frame: Awake once, Start once, the InvokeRepeating calls that are due, then Update
		/// of each MonoBehaviour on an active object.
		/// </summary>
		public static void Frame() {
			Input.NextFrame();
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray()) {
				if (gameObject.activeSelf) {
					behaviours.AddRange(gameObject.GetComponents<MonoBehaviour>());
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (!behaviour.awoken) {
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (Repeat repeat in repeats.ToArray()) {
				if (repeat.next <= time) {
					repeat.next += repeat.rate;
					Call(repeat.behaviour, repeat.methodName);
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				Call(behaviour, "Update");
			}
			frames++;
		}

		/// <summary>Empties the scene and the engine's stored state, as a fresh start would.</summary>
		public static void Reset() {
			objects.Clear();
			repeats.Clear();
			frames = 0;
			PlayerPrefs.prefs.Clear();
			Application.loadedLevelName = null;
			Social.localUser = new LocalUser();
		}

		internal static void InvokeRepeating(MonoBehaviour behaviour, string methodName, float delay, float rate) {
			repeats.Add(new Repeat { behaviour = behaviour, methodName = methodName, next = time + delay, rate = rate });
		}

		/// <summary>Calls the named method, private too, if the object has one.</summary>
		internal static void Call(object target, string methodName) {
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) {
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}

		class Repeat {
			public MonoBehaviour behaviour;
			public string methodName;
			public double next, rate;
		}
	}

	public class GameObject {

		public string name, tag;
		public Transform transform;
		public bool activeSelf { get; private set; }
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			List<T> found = GetComponents<T>();
			return found.Count > 0 ? found[0] : null;
		}

		internal List<T> GetComponents<T>() where T : Component {
			List<T> found = new List<T>();
			foreach (Component component in components) {
				if (component is T) {
					found.Add((T)component);
				}
			}
			return found;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		/// <summary>Calls the named method on each MonoBehaviour of this object.</summary>
		public void SendMessage(string methodName) {
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>()) {
				Engine.Call(behaviour, methodName);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.Find(gameObject => gameObject.activeSelf && gameObject.tag == tag);
		}
	}

	public class Component {

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {

		internal bool awoken, started;

		/// <summary>Calls the named method after time seconds of the engine's clock, then every repeatRate seconds.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.InvokeRepeating(this, methodName, time, repeatRate);
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Renderer : Component {
		public string sortingLayerName;
	}

	public class SpriteRenderer : Renderer {
		public Color color;
	}

	public class ParticleSystem : Component {
	}

	public class AudioSource : Component {
		public bool mute;
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color {

		public float r, g, b, a;

		public Color(float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1f;
		}

		public override string ToString() {
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {

		internal static Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			prefs.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			prefs[key] = value;
		}
	}

	public enum KeyCode { Escape }

	public static class Input {

		static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

		/// <summary>The host presses a key: GetKeyDown is true for it during the next frame.</summary>
		public static void Press(KeyCode key) {
			pressed.Add(key);
		}

		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key);
		}

		internal static void NextFrame() {
			down = pressed;
			pressed = new HashSet<KeyCode>();
		}
	}

	public static class Application {

		public static int targetFrameRate;
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Debug.Log("LoadLevel: " + name);
		}
	}

	public static class Debug {

		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {

		static System.Random random = new System.Random();

		/// <summary>An int from min up to max, max excluded.</summary>
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public class LocalUser {

		public bool authenticated { get; private set; }

		/// <summary>The host signs the user in: a stand-in for the platform's sign-in, which always lets the user in.</summary>
		public void Authenticate(Action<bool> callback) {
			authenticated = true;
			callback(authenticated);
		}
	}

	public static class Social {

		public static LocalUser localUser { get; internal set; } = new LocalUser();

		public static void ShowLeaderboardUI() {
			Debug.Log("Leaderboard opened");
		}
	}
}
