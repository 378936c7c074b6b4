using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's own start and commands, and reads the scene they leave.</summary>
static class Game
{
	public static string Run(string scene, params string[] commands)
	{
		return Capture(() => Program.Run(scene, new StringReader(string.Join("\n", commands))));
	}

	public static string Do(params string[] commands)
	{
		return Capture(() => { foreach (string command in commands) Program.Do(command); });
	}

	static string Capture(Action run)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			run();
		} finally {
			Console.SetOut(console);
		}
		Assert.DoesNotContain("exception:", printed.ToString());
		return printed.ToString();
	}

	public static GameObject Object(string name)
	{
		return Engine.Objects.FirstOrDefault(go => go.name == name);
	}

	public static T Get<T>(string name)
	{
		return Object(name).GetComponent<T>();
	}

	public static int Count(string name)
	{
		return Engine.Objects.Count(go => go.name == name);
	}

	/// <summary>Bullets reaching one object, as the example's hit sends them.</summary>
	public static string Hit(GameObject target, int times)
	{
		return Capture(() => { for (int i = 0; i < times; i++) Program.Hit(target); });
	}

	public static bool On(string name)
	{
		return Get<Behaviour>(name).enabled;
	}
}
