// Stand-in for the Unity engine: objects, components and behaviours, as the game's scripts and the
// example use them. Not Unity's code: plain objects in one scene list, no renderer.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		// A destroyed object compares equal to null and is false in a test, as in Unity.
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) { return IsNull(a) && IsNull(b) || ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Engine.Destroy((GameObject)obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.Destroy((GameObject)obj, t); }
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)(Object)Engine.Clone((GameObject)(Object)original, position, rotation);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; internal set; }

		/// <summary>Joins the scene, with a Transform.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene) {
				Engine.Add(this);
			}
		}

		public bool active { get { return activeSelf; } }

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value) {
				Engine.AwakeAll(this);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.AwakeAll(this);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
				Engine.Call(behaviour, methodName, value);
			}
		}

		public static GameObject Find(string name) { return Engine.Active().FirstOrDefault(go => go.name == name); }
		public static GameObject FindWithTag(string tag) { return Engine.Active().FirstOrDefault(go => go.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Active().Where(go => go.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		/// <summary>The copy Instantiate makes: every field value, shared references fixed up by the engine.</summary>
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			copy.coroutines = new List<Coroutine>();
			return copy;
		}

		/// <summary>Finds the IEnumerator method by name and runs it at once up to its first yield.</summary>
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Coroutine coroutine = new Coroutine { name = methodName, owner = this, routine = (IEnumerator)method.Invoke(this, null) };
			coroutines.Add(coroutine);
			coroutine.Advance();
			return coroutine;
		}

		/// <summary>Stops every coroutine started under that name on this behaviour.</summary>
		public void StopCoroutine(string methodName)
		{
			coroutines.RemoveAll(c => c.name == methodName);
		}
	}

	public sealed class Coroutine
	{
		internal string name;
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wait;
		internal int frame;

		internal void Advance()
		{
			if (Engine.Guard(owner, name, () => routine.MoveNext())) {
				WaitForSeconds w = routine.Current as WaitForSeconds;
				wait = w == null ? 0f : w.seconds;
				frame = Engine.frame;
			} else {
				owner.coroutines.Remove(this);
			}
		}

		/// <summary>Resumes after the wait in scaled time, at the earliest the next frame, never while time is frozen.</summary>
		internal void Tick()
		{
			if (!owner.coroutines.Contains(this) || frame >= Engine.frame || Time.timeScale == 0f) {
				return;
			}
			wait -= Time.deltaTime;
			if (wait <= 1e-4f) {
				Advance();
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
