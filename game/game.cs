/*
 * Activates gameFinish when an object named horseSaddle enters this trigger.
 */
using UnityEngine;

public class game : MonoBehaviour
{
    public GameObject gameFinish;

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name.Equals("horseSaddle"))
            gameFinish.SetActive(true);
    }
}
