/*
 * Pressing Escape, read from Unity input or from CFInput, loads the scene named by backLevel.
 */
using UnityEngine;

public class BackButtonScript : MonoBehaviour
{
    public string backLevel;
	void Update ()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(backLevel);

        }
        if (CFInput.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (backLevel);
		}

    }
}
