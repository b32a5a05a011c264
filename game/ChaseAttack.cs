/*
 * Runs an enemy's attack pause: Start looks up the named touch zone and plays roar for an object
 * named LION, attack otherwise. While attacking, Update turns the enemy toward Archer and shows
 * the zone's GUI; after timer seconds it hides the GUI and sends the enemy running along its
 * waypoints again.
 */
using UnityEngine;

public class ChaseAttack : MonoBehaviour
{
    public GameObject Archer;
    private GameObject previousWaypoint;
    public float timer;
    private bool attacking;
    private float count;
    public GameObject game;
    public GameObject cut1;
    public GameObject gameOver;
    public TouchController ctrl;
    public string zoneName = "Horse";
    private TouchZone targetZone;

    public void Start()
    {
        // zoneName must name a zone on ctrl, because Update writes to targetZone without a check.
        targetZone = ctrl.GetZoneOrNull(zoneName);
        if (this.gameObject.name.Equals("LION"))
        {
            this.gameObject.transform.GetComponent<Animation>().Play("roar");
        }
        else
        {
            this.gameObject.transform.GetComponent<Animation>().Play("attack");
        }
    }

    public void Update()
    {
        if (attacking)
        {
            count += 1 * Time.deltaTime;
            transform.LookAt(Archer.transform);
            // The GUI is re-enabled every frame of the attack and switched off only when the timer
            // runs out.
            targetZone.disableGui = false;
            if (count > timer)
            {
                attacking = false;
                targetZone.disableGui = true;
                // Resetting count lets a later attack wait the full timer again.
                count = 0;
                this.gameObject.GetComponent<WaypointMover>().enabled = true;
                this.gameObject.transform.GetComponent<Animation>().Play("run");
            }
        }
    }
}
