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
		// Needs a mouseSpin here or on a child, and turns it back on every frame.
		var mouse = (mouseSpin)this.GetComponentInChildren(typeof(mouseSpin));
		mouse.enabled = true;
	}
}
