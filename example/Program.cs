// The start: does the engine's part for the game's scripts on the Unity stand-in. It builds a scene,
// then reads commands, one a line, and passes on what a player does: clicks, the slider, touches,
// keys, a bullet reaching an object, and frames of 0.02 s.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Program
{
	const float FrameSeconds = 0.02f;

	public static void Main(string[] args)
	{
		// When the variable is set, its value replaces the interstitial ad unit id before any
		// scene is built, so the "Ads" object of the first scene already gets it. When it is
		// unset, the default stays.
		Scenes.InterstitialAdUnitId = Environment.GetEnvironmentVariable("INTERSTITIAL_AD_UNIT_ID") ?? Scenes.InterstitialAdUnitId;
		// With no argument the run starts at "Splash", and commands come from standard input.
		Run(args.Length > 0 ? args[0] : "Splash", Console.In);
	}

	public static void Run(string scene, TextReader input)
	{
		// Invariant culture keeps the numbers that Show prints in the same format on every
		// machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Reset must come first: it clears the objects, prefs, input and quit flag left by an
		// earlier run.
		Engine.Reset();
		// The scene names must be registered before LoadScene looks one up.
		Scenes.Register();
		Engine.LoadScene(scene);
		string line;
		// The run ends at the end of input or once a script has set quit. Quit is checked before
		// each read, so no further lines are taken after a quit.
		while (!Engine.quit && (line = input.ReadLine()) != null) {
			Do(line);
		}
	}

	public static void Do(string line)
	{
		// Removing empty entries lets repeated spaces act as one separator.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Blank lines, and lines whose first word starts with "#", are ignored.
		if (words.Length == 0 || words[0].StartsWith("#")) {
			return;
		}
		// The rest keeps its inner spaces, so a name that contains spaces passes whole: "show Main
		// Camera" gives "Main Camera".
		string rest = line.Trim().Substring(words[0].Length).Trim();
		try {
			switch (words[0]) {
			case "scene": Engine.LoadScene(rest); break;
			// A missing word raises IndexOutOfRangeException and a non-number raises
			// FormatException; the handler below catches both.
			case "pref": PlayerPrefs.SetInt(words[1], int.Parse(words[2])); break;
			case "click": Click(words[1], words.Length > 2 ? Number(words[2]) : 0f); break;
			case "slide": Slide(Number(words[1])); break;
			case "hit": Hit(rest); break;
			case "touch":
				// The touch stays in Input.Touches until the next Step clears it, so only a
				// following wait lets Update see it.
				Input.Touches.Add(new Touch { phase = TouchPhase.Moved, position = new Vector2(Number(words[1]), Number(words[2])), deltaPosition = new Vector2(Number(words[3]), Number(words[4])) });
				break;
			case "key": Input.Keys.Add(words[1]); break;
			case "wait":
				// Seconds become whole frames by rounding: "wait 1" gives 1 / 0.02 = 50 frames.
				// "wait 0.01" gives 0.5, which Math.Round takes to the even 0, so no frame runs.
				// The loop also stops as soon as quit is set.
				for (int i = (int)Math.Round(Number(words[1]) / FrameSeconds); i > 0 && !Engine.quit; i--) {
					Engine.Step(FrameSeconds);
				}
				break;
			case "show": Show(rest); break;
			default: Console.WriteLine("unknown command: " + line.Trim()); break;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine("bad arguments: " + line.Trim());
		}
	}

	/// <summary>
	/// Parsing in invariant culture means "0.5" is read with a dot whatever the locale.
	/// </summary>
	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	/// <summary>As a button wired to the public method: on the first behaviour of the scene that has it,
	/// and only while the button the scene wired to it, if any, takes presses.</summary>
	static void Click(string method, float number)
	{
		// Engine.Objects includes inactive objects. The first behaviour in scene order that
		// declares the method itself wins; inherited methods do not count because of DeclaredOnly.
		foreach (GameObject go in Engine.Objects) {
			foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>()) {
				if (behaviour.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null) {
					// The check applies only to methods in Scenes.Buttons. The press is refused if
					// the wired element is disabled, its object is inactive, or it is a Button
					// that is not interactable; a RawImage has only the first two checks.
					if (Scenes.Buttons.TryGetValue(method, out Behaviour button) && (!button.enabled || !button.gameObject.activeSelf || button is Button pressable && !pressable.interactable)) {
						Console.WriteLine("button off: " + method);
						return;
					}
					// Engine.Call passes the number only when the method takes a parameter.
					// EndFrame then carries out the destroys and the scene load that the click
					// asked for.
					Engine.Call(behaviour, method, number);
					Engine.EndFrame();
					return;
				}
			}
		}
		Console.WriteLine("no behaviour in this scene has a method " + method);
	}

	static void Slide(float value)
	{
		// The first scope in scene order is used.
		ZoomInScope_Prileren zoom = Engine.Objects.Select(go => go.GetComponent<ZoomInScope_Prileren>()).FirstOrDefault(z => z != null);
		if (zoom == null) {
			Console.WriteLine("no scope slider in this scene");
			return;
		}
		zoom.slider.value = value;
		// The value is set first and adjustcamera is then called directly, as the slider's change
		// callback would do.
		zoom.adjustcamera(value);
		Engine.EndFrame();
	}

	static void Hit(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null) {
			Console.WriteLine("no active object named " + name);
		} else {
			Hit(target);
		}
	}

	/// <summary>A bullet reaches the object: OnTriggerEnter on each of its behaviours.</summary>
	public static void Hit(GameObject target)
	{
		// A new prefab is made for each hit. Its "Bullet" tag and Collider are what the target's
		// OnTriggerEnter receives. Because it is a prefab, it never joins the scene.
		GameObject bullet = Engine.Prefab("Bullet");
		bullet.tag = "Bullet";
		target.SendMessage("OnTriggerEnter", bullet.AddComponent<Collider>());
		Engine.EndFrame();
	}

	static void Show(string name)
	{
		// An empty name selects every object.
		GameObject[] shown = Engine.Objects.Where(go => name == "" || go.name == name).ToArray();
		if (shown.Length == 0) {
			Console.WriteLine("no object named " + name);
		}
		foreach (GameObject go in shown) {
			Console.WriteLine(go.name + " [" + go.tag + "] " + (go.activeSelf ? "active" : "inactive") + " at " + go.transform.position + " rotation " + go.transform.eulerAngles);
			// Transform is skipped because position and rotation are already on the object's line.
			foreach (Component component in go.GetComponents<Component>().Where(c => !(c is Transform))) {
				Console.WriteLine("  " + Describe(component));
			}
		}
		// These global settings are printed once, after all objects.
		Console.WriteLine("timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
		Console.WriteLine("prefs: " + string.Join(", ", PlayerPrefs.Keys.Select(p => p.Key + "=" + p.Value)));
	}

	/// <summary>What a player would see of a component.</summary>
	static string Describe(Component component)
	{
		Behaviour behaviour = component as Behaviour;
		// Only a Behaviour has an enabled flag, so "(off)" can appear only for one.
		string text = component.GetType().Name + (behaviour != null && !behaviour.enabled ? " (off)" : "");
		switch (component) {
		case Text label: return text + " \"" + label.text + "\"";
		case Image image: return text + " fill " + image.fillAmount.ToString("0.###");
		case RawImage raw: return text + (raw.texture != null ? " " + raw.texture.name : "");
		// A null clip prints as "nothing".
		case Animation animation: return text + " playing " + (animation.playing ?? "nothing");
		case Camera camera: return text + " field of view " + camera.fieldOfView.ToString("0.##");
		case NavMeshAgent agent: return text + " speed " + agent.speed;
		case Rigidbody body: return text + " velocity " + body.velocity;
		case AudioSource source: return text + " " + source.clip.name + (source.isPlaying ? " playing" : "");
		case Button button: return text + (button.interactable ? "" : " not interactable");
		case Slider slider: return text + " value " + slider.value;
		default: return text;
		}
	}
}
