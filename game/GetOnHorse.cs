/*
 * Mirrors the horse's current Animation clip onto the rider each frame, pairing horseRun,
 * horseWalk and horseJump with runHorse, walkHorse and jumpHorse. While a movement clip plays, the
 * horse's AudioSource is enabled so its sound is heard.
 */
using UnityEngine;

public class GetOnHorse : MonoBehaviour
{
    public GameObject archer;
    public GameObject horse;
    public GameObject horseSpine;
    public GameObject control;

    public void Start()
    {
    }

    public void Update()
    {
        if (horse.transform.GetComponent<Animation>().IsPlaying("horseRun"))
        {
            archer.transform.GetComponent<Animation>().Play("runHorse");
            horse.GetComponent<AudioSource>().enabled = true;
            // The idle check sits inside the movement branch, so it only acts when horseIdle plays
            // together with the movement clip, as during a blend; then the rider idles and the
            // sound is turned off.
            if (horse.transform.GetComponent<Animation>().IsPlaying("horseIdle"))
            {
                archer.transform.GetComponent<Animation>().Play("idleHorse");
                horse.GetComponent<AudioSource>().enabled = false;
            }
        }
        // The three checks are not exclusive; when several clips play at once, the last matching
        // Play call in this order decides the rider's clip.
        if (horse.transform.GetComponent<Animation>().IsPlaying("horseWalk"))
        {
            archer.transform.GetComponent<Animation>().Play("walkHorse");
            horse.GetComponent<AudioSource>().enabled = true;
            if (horse.transform.GetComponent<Animation>().IsPlaying("horseIdle"))
            {
                archer.transform.GetComponent<Animation>().Play("idleHorse");
                horse.GetComponent<AudioSource>().enabled = false;
            }
        }
        if (horse.transform.GetComponent<Animation>().IsPlaying("horseJump"))
        {
            archer.transform.GetComponent<Animation>().Play("jumpHorse");
            horse.GetComponent<AudioSource>().enabled = true;
            if (horse.transform.GetComponent<Animation>().IsPlaying("horseIdle"))
            {
                archer.transform.GetComponent<Animation>().Play("idleHorse");
                horse.GetComponent<AudioSource>().enabled = false;
            }
        }
    }
}
