/*
 * Swaps the game object for the cut scene when the saddle, archer1, headless_character or any
 * Killer-tagged object enters.
 */
using UnityEngine;

public class CutPlay : MonoBehaviour
{
    public GameObject game;
    public GameObject cut;

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name.Equals("horseSaddle") || col.gameObject.name.Equals("archer1") || col.gameObject.tag.Equals("Killer")
            || col.gameObject.name.Equals("headless_character"))
        {
            game.SetActive(false);
            cut.SetActive(true);
            // Destroying this trigger keeps later entries from repeating the swap.
            Destroy(this.gameObject);
        }
    }
}
