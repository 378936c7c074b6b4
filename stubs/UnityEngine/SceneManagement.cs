// Stand-in for the Unity engine: the build's scene list. Unity loads scenes from files; here the
// example puts a builder under each scene's name, and Application.LoadLevel runs it.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
	}
}
