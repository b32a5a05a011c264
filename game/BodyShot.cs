/*
 * A trigger script on a body collider damages its Parent creature whenever an object tagged Arrow
 * enters, subtracting rate from health and mirroring it on the slider. Non-lethal hits enable
 * WaypointMover and set alarmed, and Update then counts seconds, sending the creature back to idle
 * with its own audio after more than 10. A lethal hit tags Parent Death, sends CountInc to the
 * TextLabel object, plays die and destroys Parent after 3 seconds. A Death or Untagged tag on
 * Parent halts the alarm timer and further reactions.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class BodyShot : MonoBehaviour
{
	public GameObject Parent;
	private int i = 0;
	public bool attack;
	public Slider healthbar;
	public float health;
	public float rate;
	 float count = 0;
	 bool  alarmed = false;
	GameObject TextLabel;
	GameObject roar;
	GameObject walk;

	public virtual void  Start ()
	{
		health = 1.0f;
		// With health 1.0 and rate 0.25, hits leave 0.75, 0.5 and 0.25, and the fourth arrow
		// reaches 0 and kills.
		rate = 0.25f;
		Parent.GetComponent<Animation>().Play("idle");
			Parent.GetComponent<WaypointMover>().enabled = false;
		TextLabel = GameObject.FindGameObjectWithTag("TextLabel");
		roar = GameObject.FindGameObjectWithTag("Roar");
		walk = GameObject.FindGameObjectWithTag("walk");
		Parent.GetComponent<AudioSource>().Play();
	}
	
	public virtual void  Update ()
	{
		if (alarmed == true) {
			if (Parent.gameObject.tag == "Death" || Parent.gameObject.tag == "Untagged") {
				return;
			}
			count += 1 * Time.deltaTime;
		}
		
		
		if (count > 10) {
			if (Parent.gameObject.tag == "Death" || Parent.gameObject.tag == "Untagged") {
				return;
			}
			alarmed = false;
			count = 0;
			Parent.GetComponent<Animation>().Play("idle");
			Parent.GetComponent<AudioSource>().Play();
			walk.GetComponent<AudioSource>().Stop();
				Parent.GetComponent<WaypointMover>().enabled = false;
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider col  ){
		if (col.gameObject.tag.Equals("Arrow")) {
			Destroy(col.gameObject);
			health -= rate;
			Parent.GetComponent<AudioSource>().Stop();
			roar.GetComponent<AudioSource>().Play();
			
			if (health <= 0) {
				healthbar.value = 0;
				Parent.GetComponent<WaypointMover>().enabled = false;
				Parent.gameObject.tag = "Death";
				TextLabel.SendMessage("CountInc");
				if (!Parent.GetComponent<Animation>().IsPlaying("die")) {
					Parent.GetComponent<Animation>().Play("die");
				}
				Destroy(Parent, 3.0f);
			} else {
				healthbar.value = health;
				// attack turns the creature toward the object named archer and walks; otherwise it
				// runs with its current facing.
				if (attack) {
					if (Parent.gameObject.tag == "Death" || Parent.gameObject.tag == "Untagged") {
						return;
					}
					alarmed = true;
					var archer = GameObject.Find("archer");
					Parent.transform.LookAt(archer.transform);
					Parent.GetComponent<Animation>().Play("walk");
					Parent.GetComponent<AudioSource>().Stop();
					walk.GetComponent<AudioSource>().Play();
					Parent.GetComponent<WaypointMover>().enabled = true;
				} else {
					if (Parent.gameObject.tag == "Death" || Parent.gameObject.tag == "Untagged") {
						return;
					}
					alarmed = true;
					Parent.GetComponent<Animation>().Play("run");
					Parent.GetComponent<AudioSource>().Stop();
					walk.GetComponent<AudioSource>().Play();
					Parent.GetComponent<WaypointMover>().enabled = true;
				}
			}
		}
	}
}
