/*
 * Shows the finish object once no Killer-tagged object remains, checking every frame.
 */
using UnityEngine;

public class GameFinish : MonoBehaviour
{
    public GameObject gameFinish;

    public void Start()
    {
    }

    public void Update()
    {
        if (GameObject.FindGameObjectWithTag("Killer") == null)
        {
            gameFinish.SetActive(true);
        }
    }
}
