/*
 * Plays a sword strike on horse when H is pressed, with its ThirdPersonController disabled until a
 * fixed timer ends.
 */
using UnityEngine;

public class swordattack : MonoBehaviour
{
    public GameObject horse;
    private float count;
    private float timer;
    private bool striking;

    public void Start()
    {
        striking = false;
        count = 1;
        // count runs from 1 past 2, so control returns about one second after the press.
        timer = 2;
    }

    public void Update()
    {
        if (striking)
        {
            count += 1 * Time.deltaTime;
        }
        // The timer is checked before the key, so a press always starts a fresh strike after any
        // ending one.
        if (count > timer)
        {
            striking = false;
            count = 1;
            horse.GetComponent<ThirdPersonController>().enabled = true;
        }

        if (CFInput.GetKeyDown(KeyCode.H))
        {
            horse.GetComponent<ThirdPersonController>().enabled = false;
            horse.transform.GetComponent<Animation>().Play("swordStrike1");
            striking = true;
        }
    }
}
