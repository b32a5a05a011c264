/*
 * Runs a two-press C key cycle. The first press hides the archer and its camera and spawns a
 * cutscene object at the archer's position. The second press destroys the cutscene, removes
 * objects tagged Arrow, and restores the archer where the cutscene ended up. The counter i tracks
 * the phase, and canSpawn limits the spawn to one per cycle. WaypointHolder follows the
 * Player-tagged object during the cutscene and returns to archer afterwards.
 */
using UnityEngine;

public class SpearArcher : MonoBehaviour {

    public GameObject archer;
    GameObject archer1;
    public GameObject cutscene;
    public GameObject cam;
    public GameObject WaypointHolder;
    GameObject cut;
    int i;
    Vector3 pos;
    bool canSpawn;
	// Use this for initialization
	void Start () {
        canSpawn = true;
	}
	
	// Update is called once per frame
	void Update () {

        if (CFInput.GetKeyDown(KeyCode.C))
        {
            i = i + 1;
        }
        // This runs every frame while i is 1, so canSpawn limits the spawn to once per entry.
        if (i == 1)
        {

            pos = archer.transform.position;
            archer.SetActive(false);
            cam.SetActive(false);


            if (canSpawn)
            {

                canSpawn = false;
                cut = Instantiate(cutscene, pos, Quaternion.identity);
                // The cutscene's first child takes the live camera's rotation, so the view keeps
                // the same heading.
                GameObject camShoot = cut.transform.GetChild(0).gameObject;
                camShoot.transform.rotation = cam.transform.rotation;
                archer1 = GameObject.FindGameObjectWithTag("Player");
                WaypointHolder.transform.parent = archer1.transform;
                WaypointHolder.transform.position = archer1.transform.position;
            }
        }
        if (i == 2)
        {

            i = 0;
            canSpawn = true;
            // This position is read before Destroy, because the archer reappears there.
            Vector3 cutPosition = cut.transform.position;
            WaypointHolder.transform.parent = archer.transform;
            WaypointHolder.transform.position = archer.transform.position;
            Destroy(cut);
            GameObject[] clones = GameObject.FindGameObjectsWithTag("Arrow");
            foreach (GameObject arrow in clones)
                Destroy(arrow);
            archer.transform.position = cutPosition;
            archer.SetActive(true);
            cam.SetActive(true);
        }
        if (i > 2)
        {
            i = 0;
        }


    }
}
