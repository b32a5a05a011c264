/*
 * Keeps the enemy idle and off its waypoints, and when the archer enters plays a sound once and
 * sets move with a random countermax.
 */
using UnityEngine;

public class EnemyAroundHorse : MonoBehaviour
{
    public GameObject enemy;
    public bool move;
    private float counter;
    private float countermax;

    public void Start()
    {
        enemy.transform.GetComponent<Animation>().Play("horseIdle");
        enemy.gameObject.GetComponent<WaypointMover>().enabled = false;
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name.Equals("archer"))
        {
            if (!this.GetComponent<AudioSource>().isPlaying)
                this.GetComponent<AudioSource>().Play();

            // The integer overload of Random.Range excludes the maximum, so countermax is a whole
            // number from 5 to 9.
            countermax = Random.Range(5, 10);
            move = true;
        }
    }
}
