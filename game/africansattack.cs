/*
 * When an object named african enters, fires the attack trigger on its Animator.
 */
using UnityEngine;

public class africansattack : MonoBehaviour
{
    private Animator anim;

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name.Equals("african"))
        {
            // The Animator is taken from whichever object entered, so each african attacks with
            // its own.
            anim = col.gameObject.GetComponent<Animator>();
            anim.SetTrigger("attack");
        }
    }
}
