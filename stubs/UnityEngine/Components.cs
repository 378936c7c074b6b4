// Stand-in for the Unity engine: the components the game's scripts use. Plain state, no renderer,
// no physics engine: a body only moves by its velocity, an animation only knows which clip plays.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>Turns about its own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		public void LookAt(Transform target)
		{
			if (target != null) {
				LookAt(target.position);
			}
		}

		/// <summary>Faces the point, with the world's up: no roll.</summary>
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 to = worldPosition - position;
			float length = to.magnitude;
			if (length > 1e-6f) {
				float pitch = (float)(-Math.Asin(to.y / length) * 180.0 / Math.PI);
				float yaw = (float)(Math.Atan2(to.x, to.z) * 180.0 / Math.PI);
				rotation = Quaternion.Euler(pitch, yaw, 0f);
			}
		}

		/// <summary>Moves along its own axes.</summary>
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;

		/// <summary>A force for one physics step of 0.02 s on a mass of 1.</summary>
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }

		internal void Move()
		{
			if (useGravity) {
				velocity = velocity + new Vector3(0f, -9.81f, 0f) * Time.deltaTime;
			}
			transform.position = transform.position + velocity * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
	}

	public class Texture : Object
	{
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();

		/// <summary>The clip playing now, or null.</summary>
		public string playing { get; private set; }

		internal override Component Copy()
		{
			Animation copy = (Animation)base.Copy();
			copy.clips = new Dictionary<string, AnimationState>();
			foreach (string clip in clips.Keys) {
				copy.AddClip(clip);
			}
			return copy;
		}

		public void AddClip(string clipName) { clips[clipName] = new AnimationState(); }

		/// <summary>The clip's state, or null when the animation has no such clip.</summary>
		public AnimationState this[string clipName]
		{
			get {
				AnimationState state;
				return clips.TryGetValue(clipName, out state) ? state : null;
			}
		}

		public bool Play(string clipName)
		{
			if (!clips.ContainsKey(clipName)) {
				return false;
			}
			playing = clipName;
			return true;
		}

		public void Stop(string clipName)
		{
			if (playing == clipName) {
				playing = null;
			}
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class Canvas : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>
	/// A sound device that plays nothing: each Play and Stop prints a line naming the clip. A clip has
	/// no length here, so only a looping one is still playing after Play.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = loop;
			Console.WriteLine("sound: play " + clip.name + (loop ? " (loop)" : ""));
		}

		public void Stop()
		{
			isPlaying = false;
			Console.WriteLine("sound: stop " + clip.name);
		}
	}
}
