/*
 * Toggles between walking as archer1 and riding the horse with each press of H, counted in i. The
 * first press hides archer1 and its camera, shows the horse, plays the mount clips and attaches
 * archer to horseSpine; the second press plays the dismount clips, hides the horse and gives
 * control back to archer1.
 */
using UnityEngine;

public class HorseEnable : MonoBehaviour
{
    private int i;
    public GameObject horse;
    public GameObject archer1;
    public GameObject archer;
    public GameObject horseSpine;
    private float count;
    public float timer;
    public GameObject camera1;

    public void Start()
    {
        i = 0;
        // The horse starts hidden, so i at 0 matches the on-foot state.
        horse.SetActive(false);
    }

    public void Update()
    {
        if (CFInput.GetKeyDown(KeyCode.H))
        {
            i += 1;
            if (i == 1)
            {
                archer1.SetActive(false);
                horse.SetActive(true);
                camera1.SetActive(false);
                archer.GetComponent<ThirdPersonController>().enabled = false;
                horse.transform.GetComponent<Animation>().Play("horseGetOn");
                archer.transform.GetComponent<Animation>().Play("archerHorseGetOn");
                // Parenting to the spine makes archer move with the horse.
                archer.transform.parent = horseSpine.transform;
                archer1.GetComponent<ThirdPersonController>().enabled = false;
            }

            if (i == 2)
            {
                horse.transform.GetComponent<Animation>().Play("horseGetOff");
                archer.transform.GetComponent<Animation>().Play("archerHorseGetOff");
                horse.SetActive(false);
                archer1.SetActive(true);
                camera1.SetActive(true);
                archer1.GetComponent<ThirdPersonController>().enabled = true;
                // Resetting here means the next press mounts again.
                i = 0;
            }
            if (i > 2)
            {
                i = 0;
            }
        }
    }
}
