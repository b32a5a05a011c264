/*
 * Kills this character when shortSword touches it while archer plays swordStrike1: fires the die
 * trigger and destroys the object three seconds later.
 */
using UnityEngine;

public class killafrican : MonoBehaviour
{
    private Animator anim;
    private bool @bool;
    private float count;
    public float timer;
    public GameObject archer;

    public void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Update()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
        // Both conditions must hold; a sword touch outside the strike clip does nothing.
        if (col.gameObject.name.Equals("shortSword") && archer.transform.GetComponent<Animation>().IsPlaying("swordStrike1"))
        {
            anim.SetTrigger("die");
            Destroy(this.gameObject, 3);
        }
    }
}
