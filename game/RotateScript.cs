using System;
using UnityEngine;

[Serializable]
public class RotateScript : MonoBehaviour
{
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
		// Needs a mouseSpinCS here or on a child, and turns it back on every frame.
		GetComponentInChildren<mouseSpinCS>().enabled = true;
	}
}
