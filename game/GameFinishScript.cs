/*
 * Gathers Killer-tagged objects in Awake and destroys each one second after Start.
 */
using UnityEngine;

public class GameFinishScript : MonoBehaviour
{
    private GameObject[] Enemies;

    public void Awake()
    {
        // Awake runs before Start, so the array is filled before the loop reads it.
        Enemies = GameObject.FindGameObjectsWithTag("Killer");
    }

    public void Start()
    {
        for (int i = 0; i < Enemies.Length; i++)
        {
            Destroy(Enemies[i], 1.0f);
        }
    }

    public void Update()
    {
    }
}
