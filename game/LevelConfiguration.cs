/*
 * Sets up a level in Start from the current level name: it spawns one dinosaur prefab at a random
 * location, switches to spear or arrow controls, and passes a count to the CounterScript on
 * mCounterObj. The 72 named levels follow one pattern: for LevelN the dinosaur index is (N-1) mod
 * 6, the spear is on when (N-1)/6 is odd, and the count is 5 × ((N-1)/12 + 1). SpearEnable and
 * DinoInstantiate do the spawning and control switching, and both can also be called from other
 * scripts.
 */
using UnityEngine;

public class LevelConfiguration: MonoBehaviour {

	/// <summary>
	/// Indexed directly by the dinosaur index, which runs 0 to 5 in Start, so this array needs at
	/// least six prefabs.
	/// </summary>
	public GameObject[] mDinos;
    /// <summary>
    /// Candidate spawn points; DinoInstantiate picks one at random, so this array must hold at
    /// least one entry.
    /// </summary>
    public GameObject[] mDinoLocations;
	/// <summary>
	/// Index of the spawn point chosen by the most recent DinoInstantiate call.
	/// </summary>
	int mRandom;

    /// <summary>
    /// Must be assigned in the inspector, because Start calls GetZoneOrNull on it without a null
    /// check.
    /// </summary>
    public TouchController ctrl;
    /// <summary>
    /// Must carry both an ArrowArcher and a SpearArcher component, which SpearEnable turns on and
    /// off.
    /// </summary>
    public GameObject controller;

    /// <summary>
    /// Zone names looked up once in Start; they must match zones on ctrl, because SpearEnable uses
    /// the lookup results without checking them.
    /// </summary>
    public string SpearName = "SpearCutScene";
    public string ArrowName = "ArrowCutScene";

    TouchZone SpearZone;
    TouchZone ArrowZone;
    /// <summary>
    /// Must have a CounterScript component; each level case fetches it again and calls CountUpdate
    /// on it.
    /// </summary>
    public GameObject mCounterObj;
    /// <summary>
    /// Raised by 2 units on the y axis each time dinosaur index 3 or 8 is spawned.
    /// </summary>
    public GameObject waypoint;

    void Start () {

        // The lookups must come before the switch, because every case calls SpearEnable, which
        // dereferences both zones.
        SpearZone = ctrl.GetZoneOrNull(SpearName);
        ArrowZone = ctrl.GetZoneOrNull(ArrowName);

        // A name not listed here matches no case, so nothing is spawned, the zones and archers
        // keep their scene state, and no count is passed.
        switch (MadLevelManager.MadLevel.currentLevelName) {               
			// Levels 01 to 06 use arrow controls and count 5, with dinosaur index 0 to 5 in order.
			case "Level01":
				DinoInstantiate (0);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			case "Level02":
				DinoInstantiate (1);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			case "Level03":
				DinoInstantiate (2);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			// Level04 spawns dinosaur index 3, which DinoInstantiate offsets from the spawn point
			// and which also raises the waypoint.
			case "Level04":
				DinoInstantiate (3);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			case "Level05":
				DinoInstantiate (4);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			case "Level06":
				DinoInstantiate (5);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			// Levels 07 to 12 repeat the same six dinosaurs with the spear on, and the count stays
			// 5.
			case "Level07":
				DinoInstantiate (0);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			case "Level08":
				DinoInstantiate (1);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			case "Level09":
				DinoInstantiate (2);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			case "Level10":
				DinoInstantiate (3);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			case "Level11":
				DinoInstantiate (4);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			case "Level12":
				DinoInstantiate (5);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(5);
				break;

			// From Level13 the count rises by 5 every twelve levels, so levels 13 to 24 use 10;
			// this block of six uses arrows.
			case "Level13":
				DinoInstantiate (0);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			case "Level14":
				DinoInstantiate (1);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			case "Level15":
				DinoInstantiate (2);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			case "Level16":
				DinoInstantiate (3);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			case "Level17":
				DinoInstantiate (4);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			case "Level18":
				DinoInstantiate (5);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			// Levels 19 to 24 use the spear with count 10.
			case "Level19":
				DinoInstantiate (0);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			// Trace for Level20: N-1 = 19; 19 mod 6 = 1 gives dinosaur 1; 19/6 = 3 is odd, so the
			// spear is on; 19/12 = 1 gives a count of 5 × 2 = 10.
			case "Level20":
				DinoInstantiate (1);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			case "Level21":
				DinoInstantiate (2);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			case "Level22":
				DinoInstantiate (3);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			case "Level23":
				DinoInstantiate (4);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			case "Level24":
				DinoInstantiate (5);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(10);
				break;

			// Levels 25 to 36 use count 15, with arrows for the first six levels.
			case "Level25":
				DinoInstantiate (0);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			case "Level26":
				DinoInstantiate (1);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			case "Level27":
				DinoInstantiate (2);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			case "Level28":
				DinoInstantiate (3);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			case "Level29":
				DinoInstantiate (4);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			case "Level30":
				DinoInstantiate (5);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			// Levels 31 to 36 use the spear with count 15.
			case "Level31":
				DinoInstantiate (0);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			case "Level32":
				DinoInstantiate (1);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			case "Level33":
				DinoInstantiate (2);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			case "Level34":
				DinoInstantiate (3);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			case "Level35":
				DinoInstantiate (4);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			case "Level36":
				DinoInstantiate (5);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(15);
				break;

			// Levels 37 to 48 use count 20, starting with six arrow levels.
			case "Level37":
				DinoInstantiate (0);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			case "Level38":
				DinoInstantiate (1);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			case "Level39":
				DinoInstantiate (2);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			case "Level40":
				DinoInstantiate (3);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			case "Level41":
				DinoInstantiate (4);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			case "Level42":
				DinoInstantiate (5);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			// Levels 43 to 48 use the spear with count 20.
			case "Level43":
				DinoInstantiate (0);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			case "Level44":
				DinoInstantiate (1);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			case "Level45":
				DinoInstantiate (2);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			case "Level46":
				DinoInstantiate (3);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			case "Level47":
				DinoInstantiate (4);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			case "Level48":
				DinoInstantiate (5);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(20);
				break;

			// Levels 49 to 60 use count 25, starting with six arrow levels.
			case "Level49":
				DinoInstantiate (0);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			case "Level50":
				DinoInstantiate (1);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			case "Level51":
				DinoInstantiate (2);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			case "Level52":
				DinoInstantiate (3);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			case "Level53":
				DinoInstantiate (4);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			case "Level54":
				DinoInstantiate (5);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			// Levels 55 to 60 use the spear with count 25.
			case "Level55":
				DinoInstantiate (0);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			case "Level56":
				DinoInstantiate (1);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			case "Level57":
				DinoInstantiate (2);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			case "Level58":
				DinoInstantiate (3);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			case "Level59":
				DinoInstantiate (4);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			case "Level60":
				DinoInstantiate (5);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(25);
				break;

			// Levels 61 to 72 use count 30, starting with six arrow levels.
			case "Level61":
				DinoInstantiate (0);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;

			case "Level62":
				DinoInstantiate (1);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;

			case "Level63":
				DinoInstantiate (2);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;

			case "Level64":
				DinoInstantiate (3);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;

			case "Level65":
				DinoInstantiate (4);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;

			case "Level66":
				DinoInstantiate (5);
            SpearEnable(false);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;

			// The last block, Level67 to Level72, uses the spear with count 30. For Level72, 71
			// mod 6 = 5, 71/6 = 11 is odd, and 71/12 = 5 gives 5 × 6 = 30.
			case "Level67":
				DinoInstantiate (0);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;

			case "Level68":
				DinoInstantiate (1);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;

			case "Level69":
				DinoInstantiate (2);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;

			case "Level70":
				DinoInstantiate (3);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;

			case "Level71":
				DinoInstantiate (4);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;

			case "Level72":
				DinoInstantiate (5);
            SpearEnable(true);
            mCounterObj.GetComponent<CounterScript>().CountUpdate(30);
				break;
					}		
	}

    /// <summary>
    /// Leaves one weapon active: the matching touch zone is shown (disableGui false), the other
    /// zone is hidden, and only the matching archer component on controller is enabled.
    /// </summary>
    public void SpearEnable(bool Spear)
    {
        if (Spear)
        {
            ArrowZone.disableGui = true;
            SpearZone.disableGui = false;
            controller.GetComponent<ArrowArcher>().enabled = false;
            controller.GetComponent<SpearArcher>().enabled = true;

        }
        else
        {
            SpearZone.disableGui = true;
            ArrowZone.disableGui = false;
            controller.GetComponent<ArrowArcher>().enabled = true;
            controller.GetComponent<SpearArcher>().enabled = false;
        }
    }

    /// <summary>
    /// Spawns mDinos[targetDino] at a random entry of mDinoLocations, using that location's local
    /// rotation as the spawn rotation.
    /// </summary>
    public void DinoInstantiate (int targetDino){

		// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
		// Length-1; with an empty array it returns 0, and the indexing below is out of range.
		mRandom = Random.Range (0, mDinoLocations.Length);

		// Index 3 or 8 spawns 3 units further along each axis, so a location at (10,0,5) gives
		// (13,3,8), and also lifts the waypoint. The lift adds to the waypoint's current height,
		// so repeated calls keep stacking 2 units each.
		if (targetDino == 3 || targetDino == 8) {
			Instantiate (mDinos [targetDino], mDinoLocations [mRandom].transform.position + new Vector3(3f,3f,3f), mDinoLocations [mRandom].transform.localRotation);
            Vector3 waypos = new Vector3(0f, 2f, 0f);
            waypoint.transform.position = waypoint.transform.position + waypos;
        }else {
			// All other indices spawn exactly on the chosen location.
			Instantiate (mDinos [targetDino], mDinoLocations [mRandom].transform.position, mDinoLocations [mRandom].transform.localRotation);
		}
	}
}
