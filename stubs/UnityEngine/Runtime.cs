// Stand-in for Unity's runtime services: Time, Input, Application, Debug, KeyCode, the coroutine
// yield instructions and AddComponentMenu.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's length times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	/// <summary>What the host fed holds for the next frame only.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static bool click;

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static bool GetMouseButtonDown(int button) => button == 0 && click;
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum KeyCode { A, B, C, F, H, Escape }

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public sealed class WaitForEndOfFrame
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
