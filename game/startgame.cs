/*
 * Starts the lion chase when archer1 enters: shows the named touch zone's GUI, plays the lion's
 * run clip, turns on its WaypointMover and removes this trigger so it fires once.
 */
using UnityEngine;

public class startgame : MonoBehaviour
{
    public GameObject lion;
    public TouchController ctrl; // drag TouchController script object here (via inspector)
    public string zoneName = "Horse";
    private TouchZone targetZone;

    public void Start()
    {
        // Resolved once in Start; zoneName must match a zone on ctrl because the trigger uses
        // targetZone unchecked.
        targetZone = ctrl.GetZoneOrNull(zoneName);
    }

    public void Update()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name.Equals("archer1"))
        {
            targetZone.disableGui = false;
            lion.transform.GetComponent<Animation>().Play("run");
            lion.GetComponent<WaypointMover>().enabled = true;
            Destroy(this.gameObject);
        }
    }
}
