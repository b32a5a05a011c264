using UnityEngine;

public class levelfailed : MonoBehaviour
{
    public GameObject cutScene;

    public void OnTriggerEnter(Collider col)
    {
        // Either named enemy entering this trigger hides the cut scene.
        if (col.gameObject.name.Equals("african") || col.gameObject.name.Equals("headless_character"))
            cutScene.SetActive(false);
    }
}
