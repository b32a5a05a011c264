/*
 * Swaps the bow and quiver pickups for their equipped copies as each is touched, counting contacts
 * in i. Once the count reaches 2, Update activates GameOver on every frame.
 */
using UnityEngine;

public class bowandarrow : MonoBehaviour
{
    public GameObject bow;
    public GameObject bow1;
    public GameObject quiver;
    public GameObject quiver1;
    public GameObject GameOver;
    private int i;

    public void Start()
    {
        i = 0;
    }

    public void Update()
    {
        if (i == 2)
            GameOver.SetActive(true);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("bow"))
        {
            bow.SetActive(false);
            bow1.SetActive(true);
            // i only rises and stops at 2; touching the bow and then the quiver goes 0, 1, 2.
            if (i == 0)
            {
                i = 1;
            }
            else if (i == 1)
            {
                i = 2;
            }
        }
        if (other.gameObject.name.Equals("quiver"))
        {
            quiver.SetActive(false);
            quiver1.SetActive(true);
            if (i == 0)
                i = 1;
            else if (i == 1)
                i = 2;
        }
    }
}
