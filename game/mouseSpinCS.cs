using UnityEngine;

/* Spinning the character 
 * Rotating around the x axis rotates the camera vertically, y axis rotates the camera horizontally
 */
public class mouseSpinCS : MonoBehaviour {

	float rotationX = 0.0f;
	float rotationY = 0.0f;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Yaw is read back from the current rotation each frame, so turns applied elsewhere are
		// kept.
		rotationY = transform.rotation.eulerAngles.y;
		Vector3 angles = transform.rotation.eulerAngles;

        // Pitch is inverted at 50 and yaw runs at 80 degrees per second per unit of axis input.
        rotationX = rotationX + CFInput.GetAxis ("Mouse Y")*Time.deltaTime *-50;
		// rotationX itself is clamped to ±20, so tilting back moves the view at once.
		angles.x = rotationX = Mathf.Clamp (rotationX , -20f, 20f); 
		rotationY = rotationY + CFInput.GetAxis ("Mouse X")*Time.deltaTime *80;
		angles.y = rotationY;
		transform.rotation = Quaternion.Euler (angles);
		
	}
}
