/*
 * Destroys this object when anything tagged Arrow enters, after starting the parent object's
 * AudioSource.
 */
using UnityEngine;

public class killmonster : MonoBehaviour
{
    public GameObject parent;

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag.Equals("Arrow"))
        {
            parent.GetComponent<AudioSource>().Play();
            Destroy(this.gameObject);
        }
    }
}
