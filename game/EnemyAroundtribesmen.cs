/*
 * Sends the enemy along its waypoints for a random number of seconds each time archer1 enters this
 * trigger, then returns it to idle. OnTriggerEnter fires the move trigger and sets move; Update
 * counts the time and undoes both when the limit passes.
 */
using UnityEngine;

public class EnemyAroundtribesmen : MonoBehaviour
{
    public GameObject enemy;
    public bool move;
    private float counter;
    private float countermax;
    private Animator anim;

    public void Start()
    {
        anim = enemy.GetComponent<Animator>();
        enemy.gameObject.GetComponent<WaypointMover>().enabled = false;
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name.Equals("archer1"))
        {
            if (!this.GetComponent<AudioSource>().isPlaying)
                this.GetComponent<AudioSource>().Play();

            // Random.Range with ints excludes 10, so the walk lasts 5 to 9 seconds; a draw of 7
            // stops it about 7 seconds later.
            countermax = Random.Range(5, 10);
            anim.SetTrigger("move");
            // Entering again mid-walk draws a new limit but keeps the running counter.
            move = true;
        }
    }

    public void Update()
    {
        if (move)
        {
            counter += 1 * Time.deltaTime;
            // Enabled on every moving frame; the disable below is what ends the walk.
            enemy.gameObject.GetComponent<WaypointMover>().enabled = true;
            if (counter > countermax)
            {
                counter = 0;
                move = false;
                anim.SetTrigger("idle");
                enemy.gameObject.GetComponent<WaypointMover>().enabled = false;
            }
        }
    }
}
