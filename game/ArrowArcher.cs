/*
 * Swaps the player's archer for a spawned cutscene object on one press of B through CFInput, and
 * swaps back on the next press. The first press hides the archer and camera, spawns the cutscene
 * where the archer stood with its first child matching the camera's rotation, and moves the
 * waypoint holder onto it. The second press restores the archer and camera, removes the cutscene
 * and all Arrow-tagged objects, and puts the archer where the cutscene ended.
 */
using UnityEngine;

public class ArrowArcher : MonoBehaviour {
	public GameObject archer;
	GameObject archer1;
	
	public GameObject cutscene;
	GameObject cut;
	public GameObject cam;
	public GameObject WaypointHolder;
	
	int i;
	Vector3 pos, pos1;
	bool canSpawn;
	
	// Use this for initialization
	void Start () {
		canSpawn = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(CFInput.GetKeyDown(KeyCode.B))
		{
			i = i+1;
		}
		if (i == 1)
		{
			pos = archer.transform.position;
			archer.SetActive(false);
			cam.SetActive(false);
			// i stays 1 for many frames, so canSpawn limits the cutscene to one spawn.
			if(canSpawn)
			{
				canSpawn = false;
				cut = Instantiate(cutscene, pos, Quaternion.identity);
				GameObject camShoot = cut.transform.GetChild(0).gameObject;
				camShoot.transform.rotation = cam.transform.rotation;	
				// The archer is already inactive here, and FindGameObjectWithTag skips inactive
				// objects.
				archer1 = GameObject.FindGameObjectWithTag("Player");
								WaypointHolder.transform.parent = archer1.transform;
												WaypointHolder.transform.position = archer1.transform.position;
			}
		}
		if (i == 2)
		{
			i = 0;
			canSpawn = true;
						Vector3 pos = cut.transform.position;
												    WaypointHolder.transform.parent = archer.transform;
			    WaypointHolder.transform.position = archer.transform.position;
			Destroy(cut);
			GameObject[] arrows = GameObject.FindGameObjectsWithTag("Arrow");
			foreach(GameObject arrow in arrows){
				Destroy(arrow);	
			}
			archer.transform.position = pos;
			archer.SetActive(true);
			cam.SetActive(true);	
		}
		if (i > 2)
		{
			i = 0;
		}
	}
}
