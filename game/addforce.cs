/*
 * Trigger handler with an empty body; entering colliders cause no effect.
 */
using UnityEngine;

public class addforce : MonoBehaviour {

	void OnTriggerEnter(Collider other){
	}
}
