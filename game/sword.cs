/*
 * When shortSword touches this trigger, hides Sword, shows Sword1 and activates GameOver in the
 * same step.
 */
using UnityEngine;

public class sword : MonoBehaviour
{
    public GameObject Sword;
    public GameObject Sword1;
    public GameObject GameOver;

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("shortSword"))
        {
            Sword.SetActive(false);
            Sword1.SetActive(true);
            GameOver.SetActive(true);
        }
    }
}
