/*
 * Switches from one scene object to another a set time after the horse saddle enters this trigger,
 * and plays the dismount animations meanwhile. OnTriggerEnter arms the timer and Update counts it
 * up and does the swap.
 */
using UnityEngine;

public class ArcherHorseDown : MonoBehaviour
{
    public GameObject Game;
    public GameObject Game1;
    public GameObject horse;
    public GameObject archer;
    public GameObject WaypointHolderObj;
    public GameObject target;
    public float timer;
    private float count;
    private bool move;

    public void Start()
    {
        // Counting starts at 1, so with timer 3 the swap comes about 2 seconds after the trigger;
        // a timer below 1 swaps on the first frame.
        count = 1;
        move = false;
    }

    public void Update()
    {
        if (move)
        {
            count += 1 * Time.deltaTime;
        }
        if (count > timer)
        {
            Game.SetActive(false);
            Game1.SetActive(true);
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("horseSaddle"))
        {
            move = true;
            // Unparenting first lets the holder stay at the target instead of following its old
            // parent.
            WaypointHolderObj.transform.parent = null;
            WaypointHolderObj.transform.position = target.transform.position;
            archer.transform.GetComponent<Animation>().Play("archerHorseGetOff");
            horse.transform.GetComponent<Animation>().Play("horseGetOff");
            horse.GetComponent<ThirdPersonController>().enabled = false;
        }
    }
}
