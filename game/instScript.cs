using UnityEngine;
using UnityEngine.UI;

/* Controlling the instaniation points of the dinosaurs 
 */
public class instScript : MonoBehaviour {

	public  GameObject[] mDinoLocations;
	int mRandom;
	bool respawn;

	static int lastLocation;
	Timer tTime;
	GameObject death;


	// Use this for initialization
	void Start () {
		GameObject TimerGameObject = GameObject.FindGameObjectWithTag ("Timer");
		tTime = TimerGameObject.GetComponent<Timer>();
		death = GameObject.FindGameObjectWithTag ("Dead");

	}

	// The Dinosaurs will change position when dead (eat the dinosaur aka. arrow hit)
	// Increase timer by 1 minutes when killed.
	void Update () 
	{
		
		// A kill stops this dinosaur's sound, plays the shared "Dead" sound and adds 60 seconds to
		// the countdown.
		if (transform.gameObject.tag == "Death") {
			gameObject.GetComponent<AudioSource> ().Stop ();
			death.GetComponent<AudioSource> ().Play ();
			respawn = true;
			
				tTime.myTimer = tTime.myTimer + 60f;

		}
		
		
		if (respawn) {
			
			respawn = false;
			// The tag is cleared first so the same kill is not counted again next frame.
			transform.gameObject.tag = "Untagged";
			mRandom = Random.Range (0, mDinoLocations.Length);
			// Avoids the previous location by stepping to the next one and wrapping: with 4
			// locations a repeat of 3 becomes 0. lastLocation is shared by the dinosaur and its
			// copies, so it holds the location the last respawn used.
			if (lastLocation == mRandom) 
			{
				if (mRandom == (mDinoLocations.Length - 1)) {
					mRandom = 0;
				} else {
					mRandom = mRandom + 1;
				}
			}
			// Same upward offset as in LevelConfiguration for these two.
			if (transform.gameObject.name == "triceratops(Clone)" || transform.gameObject.name == "velociraptor(Clone)") {
				GameObject clone = Instantiate (transform.gameObject, mDinoLocations [mRandom].transform.position + new Vector3(3f,3f,3f), mDinoLocations [mRandom].transform.localRotation);
				// The name is restored so "(Clone)" does not pile up and the name check above
				// keeps matching.
				clone.gameObject.name = transform.gameObject.name;
				// The clone copies this object's state, so its health slider is reset to full.
				clone.gameObject.GetComponentInChildren<Slider> ().value = 1;
				clone.gameObject.tag = "Dinosaur";
			} else {
				GameObject clone = Instantiate (transform.gameObject, mDinoLocations [mRandom].transform.position, mDinoLocations [mRandom].transform.localRotation);
				clone.gameObject.name = transform.gameObject.name;
				clone.gameObject.GetComponentInChildren<Slider> ().value = 1;
				clone.gameObject.tag = "Dinosaur";
			}

			lastLocation = mRandom;
		}

	}
}
