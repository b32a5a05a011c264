/*
 * Holds scene references and fetches the enemy's Animator once in Start into anim.
 */
using UnityEngine;

public class archerkill : MonoBehaviour
{
    public GameObject archer;
    public GameObject enemy;
    public GameObject gameOver;
    public GameObject controlFreak;
    private Animator anim;

    public void Start()
    {
        anim = enemy.gameObject.GetComponent<Animator>();
    }
}
