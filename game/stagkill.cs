/*
 * Drives a stag that walks its waypoint route, pauses to graze at each object named waypoint, and
 * dies when an Arrow-tagged object hits it. Two separate timers run in Update: count for the
 * grazing pause and count1 for the delay before the stag is destroyed.
 */
using UnityEngine;

public class stagkill : MonoBehaviour
{
    public GameObject game;
    public GameObject cut;
    public float timer;
    public float timer1;
    private float count;
    private bool grazing;
    private float count1;
    private bool dying;

    public void Start()
    {
        grazing = false;
        // Both counters start at 1, so with timer 4 a grazing pause lasts about 3 seconds, and
        // with timer1 3 the stag is removed about 2 seconds after the hit.
        count = 1;
        dying = false;
        count1 = 1;
    }

    public void Update()
    {
        if (grazing)
        {
            count += 1 * Time.deltaTime;
        }
        // After a grazing pause the stag walks again, and the pause timer waits for the next
        // waypoint.
        if (count > timer)
        {
            // Resetting to 1, not 0, keeps every later pause the same length as the first.
            count = 1;
            grazing = false;
            this.gameObject.transform.GetComponent<Animation>().Stop("idleEat");
            this.gameObject.GetComponent<WaypointMover>().enabled = true;
            this.gameObject.transform.GetComponent<Animation>().Play("walk");
        }
        if (dying)
        {
            count1 += 1 * Time.deltaTime;
        }

        if (count1 > timer1)
        {
            Destroy(this.gameObject);
        }
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag.Equals("Arrow"))
        {
            this.gameObject.transform.GetComponent<Animation>().Stop("walk");
            this.gameObject.transform.GetComponent<Animation>().Play("death");
            this.gameObject.GetComponent<WaypointMover>().enabled = false;
            dying = true;
            // Clearing grazing halts the pause timer, so a hit during grazing never reaches the
            // resume block that would restart walking.
            grazing = false;
        }
        if (col.gameObject.name.Equals("waypoint"))
        {
            this.gameObject.transform.GetComponent<Animation>().Stop("walk");
            this.gameObject.GetComponent<WaypointMover>().enabled = false;
            this.gameObject.transform.GetComponent<Animation>().Play("idleEat");
            // The WaypointMover is off while grazing, so the stag stays put until the pause ends.
            grazing = true;
        }
    }
}
