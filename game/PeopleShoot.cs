/*
 * Looks up the parent object's Animator once in Start and keeps it in anim.
 */
using UnityEngine;

public class PeopleShoot : MonoBehaviour
{
    private Animator anim;
    public GameObject parent;

    public void Start()
    {
        anim = parent.GetComponent<Animator>();
    }
}
