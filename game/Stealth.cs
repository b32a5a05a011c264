using UnityEngine;

public class Stealth : MonoBehaviour {

	public GameObject archer;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// F retags the archer as "stealth". Stopstealth sets it back.
		if (CFInput.GetKeyDown (KeyCode.F)) {

			archer.gameObject.tag = "stealth";
		}

	}

	// StealthTimer sends this when stealth runs out: the archer is "Player" again.
	void Stopstealth () {
		archer.gameObject.tag = "Player";
	}
}
