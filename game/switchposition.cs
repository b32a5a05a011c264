using UnityEngine;

/* Switching the position of the aiming point.
 * 
 * Awake method: Gets called before the Start method
 * Start is called only once at the beginning for that object.
 *  
 */ 
 public class switchposition : MonoBehaviour {

	public GameObject Cube1;
	public GameObject Cube2;
	public GameObject Cube3;
	public GameObject Cube4;
	public GameObject Cube5;
	Vector3 pos1;
	Vector3 pos2;

	/// <summary>
	/// Awake runs before any Start, so other scripts already see the aiming point in place.
	/// </summary>
	void Awake () {


        // Initializing the Aiming point to random location between 0 and 4 which are spawn points (Cubes).
        // Position set to the corresponding cube location.

		switch (Random.Range(0,5)) {
		case 0:
			transform.position = Cube1.gameObject.transform.position;
			// The cube's localRotation is copied into this object's localRotation. They match in
			// world space only when both parents share a rotation.
			transform.localRotation = Cube1.gameObject.transform.localRotation;
			break;
		case 1:			
			transform.position = Cube2.gameObject.transform.position;
			transform.localRotation = Cube2.gameObject.transform.localRotation;
			break;
		case 2:			
			transform.position = Cube3.gameObject.transform.position;
			transform.localRotation = Cube3.gameObject.transform.localRotation;
			break;
		case 3:			
			transform.position = Cube4.gameObject.transform.position;
			transform.localRotation = Cube4.gameObject.transform.localRotation;
			break;
		case 4:
			transform.position = Cube5.gameObject.transform.position;
			transform.localRotation = Cube5.gameObject.transform.localRotation;
			break;
		
		}
	

		
	}
	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {

		
	}
}
