/*
 * Dismounts when the horse saddle enters the trigger: plays the get-off clips, disables the
 * horse's controller and, after a delay, hides Game and shows Game1.
 */
using UnityEngine;

public class getdownHorse : MonoBehaviour
{
    public GameObject Game;
    public GameObject Game1;
    public GameObject horse;
    public GameObject archer;
    public float timer;
    private float count;
    private bool move;

    public void Start()
    {
        // count starts at 1, so with timer 4 the swap comes about 3 seconds after the trigger.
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
            archer.transform.GetComponent<Animation>().Play("archerHorseGetOff");
            horse.transform.GetComponent<Animation>().Play("horseGetOff");
            horse.GetComponent<ThirdPersonController>().enabled = false;
        }
    }
}
