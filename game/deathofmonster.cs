/*
 * Kills this object once nothing tagged head remains: it stops the WaypointMover, fires the kill
 * trigger and destroys itself after timer seconds.
 */
using UnityEngine;

public class deathofmonster : MonoBehaviour
{
    private Animator anim;
    private float count;
    private bool killed;
    public float timer;

    public void Start()
    {
        anim = GetComponent<Animator>();
        count = 0;
        killed = false;
    }

    public void Update()
    {
        if (killed)
        {
            count += 1 * Time.deltaTime;
        }
        if (count > timer)
        {
            Destroy(this.gameObject);
        }
        // This check repeats every frame after the head is gone, so the kill trigger is set again
        // each frame.
        if (GameObject.FindGameObjectWithTag("head") == null)
        {
            GetComponent<WaypointMover>().enabled = false;
            anim.SetTrigger("kill");
            killed = true;
        }
    }
}
