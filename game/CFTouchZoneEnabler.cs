/*
 * Finds the named touch zone on a TouchController, taken from this object when none is assigned,
 * and each frame copies state into that zone's disableGui flag.
 */
using UnityEngine;

[AddComponentMenu ("ControlFreak/Extras/Touch-Zone Enabler")]
public class CFTouchZoneEnabler : MonoBehaviour {

	public TouchController ctrl;
	public string zoneName = "Pause";
	public bool state;

	
	TouchZone targetZone;
	

	
	void Start () 
	{
		if (ctrl == null)
			ctrl = gameObject.GetComponent<TouchController>();

		if (ctrl == null)
			return;

		targetZone = ctrl.GetZoneOrNull (zoneName);
		if (targetZone == null)
			return;
		Debug.Log (targetZone.name);

		SetID(state);
	}


	void Update () {
		SetID(state);
	}

	public void SetID (bool state)
	{
		// Returns quietly when Start found no controller or no zone.
		if ((ctrl == null) || (targetZone == null))
			return;
		
		targetZone.disableGui = state;
	}

}
