// Stand-in for the Unity engine: the scene list and the frame loop that Unity runs for a game. The
// example drives it: it builds scenes, runs frames and ends frames after a click.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly Dictionary<GameObject, float> timed = new Dictionary<GameObject, float>();
		static bool building;
		internal static string sceneToLoad;
		public static int frame;
		/// <summary>Set by Application.Quit: the run ends.</summary>
		public static bool quit;

		/// <summary>A fresh run: no objects, no saved prefs, time and sound as at launch.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) {
				Kill(go);
			}
			doomed.Clear();
			timed.Clear();
			sceneToLoad = null;
			quit = false;
			frame = 0;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			AudioListener.volume = 1f;
			PlayerPrefs.Keys.Clear();
			Input.Touches.Clear();
			Input.Keys.Clear();
		}

		/// <summary>An object outside the scene, as a prefab is: not found, not updated, only copied.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>Every object of the scene, active or not, in the order they joined it.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

		internal static void Add(GameObject go) { go.inScene = true; objects.Add(go); }

		internal static IEnumerable<GameObject> Active() { return objects.Where(go => go.activeSelf); }

		static List<MonoBehaviour> Behaviours() { return Active().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList(); }

		internal static void AwakeAll(GameObject go)
		{
			if (building || !go.inScene || !go.activeSelf) {
				return;
			}
			foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList()) {
				behaviour.awoken = true;
				Call(behaviour, "Awake", null);
			}
		}

		/// <summary>Calls a message method (private too) if the behaviour has one; a script's exception is printed and the frame goes on.</summary>
		public static void Call(MonoBehaviour behaviour, string method, object argument)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) {
				Guard(behaviour, method, () => { info.Invoke(behaviour, info.GetParameters().Length == 0 ? null : new[] { argument }); return true; });
			}
		}

		internal static bool Guard(MonoBehaviour behaviour, string method, Func<bool> run)
		{
			try {
				return run();
			} catch (Exception e) {
				Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				Console.WriteLine("exception: " + inner.GetType().Name + " in " + behaviour.GetType().Name + "." + method + ": " + inner.Message);
				return false;
			}
		}

		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)", false) { tag = original.tag };
			copy.components.Clear();
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { { original, copy } };
			foreach (Component component in original.components) {
				Component twin = component.Copy();
				map[component] = twin;
				copy.components.Add(twin);
			}
			// References that pointed at the original's own parts point at the copy's.
			foreach (Component twin in copy.components) {
				for (Type type = twin.GetType(); type != null; type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = field.FieldType.IsValueType ? null : field.GetValue(twin);
						object replacement;
						if (value != null && map.TryGetValue(value, out replacement)) {
							field.SetValue(twin, replacement);
						}
					}
				}
			}
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.activeSelf = original.activeSelf;
			Add(copy);
			AwakeAll(copy);
			return copy;
		}

		internal static void Destroy(GameObject go, float delay)
		{
			if (delay > 0f) {
				timed[go] = delay;
			} else if (!doomed.Contains(go)) {
				doomed.Add(go);
			}
		}

		static void Kill(GameObject go)
		{
			go.destroyed = true;
			foreach (Component component in go.components) {
				component.destroyed = true;
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null) {
					behaviour.coroutines.Clear();
				}
			}
			objects.Remove(go);
		}

		/// <summary>One frame: Start, Update, coroutines, bodies and agents, then the frame's end.</summary>
		public static void Step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && !b.started)) {
				behaviour.started = true;
				Call(behaviour, "Start", null);
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.enabled && behaviour.started && !behaviour.destroyed && behaviour.gameObject.activeSelf) {
					Call(behaviour, "Update", null);
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours()) {
				foreach (Coroutine coroutine in behaviour.coroutines.ToList()) {
					coroutine.Tick();
				}
			}
			foreach (GameObject go in Active().ToList()) {
				foreach (Rigidbody body in go.components.OfType<Rigidbody>()) {
					body.Move();
				}
				foreach (NavMeshAgent agent in go.components.OfType<NavMeshAgent>()) {
					agent.Move();
				}
			}
			foreach (GameObject go in timed.Keys.ToList()) {
				timed[go] -= Time.deltaTime;
				if (timed[go] <= 1e-4f) {
					timed.Remove(go);
					Destroy(go, 0f);
				}
			}
			EndFrame();
			Input.Touches.Clear();
			Input.Keys.Clear();
		}

		/// <summary>The end of a frame: the destroys asked for, then a scene load asked for.</summary>
		public static void EndFrame()
		{
			foreach (GameObject go in doomed.ToList()) {
				Kill(go);
			}
			doomed.Clear();
			if (sceneToLoad != null) {
				string name = sceneToLoad;
				sceneToLoad = null;
				LoadScene(name);
			}
		}

		/// <summary>
		/// Builds a scene of the build's list: the scene's objects go, except those kept by
		/// DontDestroyOnLoad, then the new ones are built and awoken together.
		/// </summary>
		public static bool LoadScene(string name)
		{
			Action build;
			if (!SceneManager.Scenes.TryGetValue(name, out build)) {
				Console.WriteLine("scene: no scene named " + name + " in this build");
				return false;
			}
			Console.WriteLine("scene: " + name);
			foreach (GameObject go in objects.Where(go => !go.kept).ToList()) {
				Kill(go);
			}
			building = true;
			try {
				build();
			} finally {
				building = false;
			}
			foreach (GameObject go in objects.ToList()) {
				AwakeAll(go);
			}
			EndFrame();
			return true;
		}
	}
}
