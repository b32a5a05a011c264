// The host's part, which Unity's editor and player do: runs frames, feeds input, pauses and resumes
// the application, keeps prefabs out of the scene and starts afresh. Stand-in only.
namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Runs one frame of the given length in seconds.</summary>
		public static void Frame(float seconds = 0.02f) => Engine.Frame(seconds);

		/// <summary>Input for the next frame.</summary>
		public static void Press(KeyCode key) => Input.keys.Add(key);
		public static void Click() => Input.click = true;
		public static void Axis(string name, float value) => Input.axes[name] = value;

		/// <summary>Sends OnApplicationPause to every behaviour in the scene.</summary>
		public static void Pause(bool pause)
		{
			foreach (var b in Engine.Behaviours())
				Engine.Call(b, "OnApplicationPause", pause);
		}

		/// <summary>Keeps a built object out of the scene; its Instantiate copies join it.</summary>
		public static GameObject Prefab(GameObject built)
		{
			Engine.Remove(built);
			return built;
		}

		/// <summary>An empty scene, timeScale 1, no level, no input, no ads counted.</summary>
		public static void Reset()
		{
			Engine.Reset();
			AdMediator.networksSetUp = 0;
			AdMediator.adsShown = 0;
		}
	}
}
