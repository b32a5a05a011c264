/*
 * While shooting is set, waits timer seconds, then re-enables the parent's WaypointMover and plays
 * its walk clip.
 */
using UnityEngine;

public class ArrowShoot : MonoBehaviour
{
    public GameObject parent;
    public float timer;
    private float count;
    private bool shooting;

    public void Update()
    {
        if (shooting)
        {
            count += 1 * Time.deltaTime;
            if (count > timer)
            {
                shooting = false;
                parent.GetComponent<WaypointMover>().enabled = true;
                parent.gameObject.GetComponent<Animation>().Play("walk");
            }
        }
        else
        {
            // The count resets on every idle frame, so each wait starts from zero.
            count = 0;
        }
    }
}
