/*
 * Each frame, parses this object's GUIText as an integer for CFScore; Escape loads LevelScene.
 */
using UnityEngine;

public class ScoreScript : MonoBehaviour {

		 	void Update () {
        
        GameObject.Find("CF").GetComponent<CFScore>().SetScore(int.Parse(GetComponent<GUIText>().text));
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("LevelScene");
        }
    }
}
