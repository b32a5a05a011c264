/*
 * Activates gameOver when an object named horseSaddle enters this trigger; other objects are
 * ignored.
 */
using UnityEngine;

public class collide : MonoBehaviour
{
    public GameObject gameOver;

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name.Equals("horseSaddle"))
            gameOver.SetActive(true);
    }
}
