// Stand-in for the Mad Level Manager package: the current level is the level loaded now.
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevel
	{
		public static string currentLevelName => Application.loadedLevelName;
	}
}
