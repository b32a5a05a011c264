// Stand-in for the Control Freak touch-input package: with no touch screen, CFInput answers from
// the keyboard and mouse, as Control Freak does; a controller's zones are TouchZones on its object
// or below it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class CFInput
{
	public static bool GetKeyDown(KeyCode key) => Input.GetKeyDown(key);
	public static float GetAxis(string axisName) => Input.GetAxis(axisName);
}

public class TouchController : MonoBehaviour
{
	/// <summary>The zone with this name, or null.</summary>
	public TouchZone GetZoneOrNull(string name) => Zones(transform).FirstOrDefault(z => z.name == name);

	static IEnumerable<TouchZone> Zones(Transform t) => t.gameObject.components.OfType<TouchZone>().Concat(t.children.SelectMany(Zones));
}

public class TouchZone : MonoBehaviour
{
	public bool disableGui;
}
