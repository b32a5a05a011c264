/*
 * Any arrow entering this collider kills Parent outright regardless of health, emptying the
 * slider, tagging it Death, disabling WaypointMover, playing die, sending CountInc to TextLabel
 * and destroying Parent after 5 seconds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class HeadShot : MonoBehaviour
{
	public GameObject Parent;
	public Slider healthbar;
	GameObject TextLabel;
	GameObject roar;

	public virtual void  Start ()
	{
		TextLabel = GameObject.FindGameObjectWithTag("TextLabel");
		roar = GameObject.FindGameObjectWithTag("Roar");
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnTriggerEnter ( Collider col  ){
		if (col.gameObject.tag.Equals("Arrow")) {
			Destroy(col.gameObject);
			Parent.GetComponent<AudioSource>().Stop();
			roar.GetComponent<AudioSource>().Play();
			healthbar.value = 0;
			Parent.gameObject.tag = "Death";
			Parent.GetComponent<WaypointMover>().enabled = false;
			Parent.GetComponent<Animation>().Play("die");
			TextLabel.SendMessage("CountInc");
			Destroy(Parent, 5.0f);
		}
	}
}
