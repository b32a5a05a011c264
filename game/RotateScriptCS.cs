using UnityEngine;

/// <summary>
/// Enables spinning on the first mouseSpinCS on this object or its children.
/// </summary>
public class RotateScriptCS : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponentInChildren <mouseSpinCS> ().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
