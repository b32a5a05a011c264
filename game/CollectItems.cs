/*
 * Equips the archer with the bow, quiver or short sword pickup that touches this trigger, playing
 * a sound and removing the pickup. Update separately shows GameOver when no ArcherObject-tagged
 * object remains.
 */
using UnityEngine;

public class CollectItems : MonoBehaviour
{
    public GameObject ArcherBow;
    public GameObject ArcherQuiver;
    public GameObject shortSword;
    public GameObject GameOver;

    public void Update()
    {
        // The tag lookup runs every frame, so once the archer object is gone GameOver is activated
        // again on each later frame.
        if (GameObject.FindGameObjectWithTag("ArcherObject") == null)
        {
            GameOver.SetActive(true);
        }
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name.Equals("bow"))
        {
            this.GetComponent<AudioSource>().Play();
            // Destroying the pickup stops later contacts from equipping it a second time.
            Destroy(col.gameObject);
            ArcherBow.SetActive(true);
        }
        else if (col.gameObject.name.Equals("quiver"))
        {
            this.GetComponent<AudioSource>().Play();
            Destroy(col.gameObject);
            ArcherQuiver.SetActive(true);
        }
        else if (col.gameObject.name.Equals("shortSword"))
        {
            this.GetComponent<AudioSource>().Play();
            Destroy(col.gameObject);
            shortSword.SetActive(true);
        }
    }
}
