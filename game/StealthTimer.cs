/*
 * Counts down a stealth period: Start tags archer1 as "stealth", and the label shows the remaining
 * whole seconds. At zero the tag returns to "Player", the timer resets to 10, this object
 * deactivates itself, and archer, if set, receives Stopstealth.
 */
using UnityEngine;
using UnityEngine.UI;

public class StealthTimer : MonoBehaviour {
    public bool active;
    public UILabel TimerLable;
    public GameObject archer1;
    public GameObject archer;
    public float myTimer = 10;



    // Use this for initialization
    void Start () {
        StartStealth();

    }

	public void StartStealth()
    {
        active = true;
        archer1.gameObject.tag = "stealth";
    }

    // Update is called once per frame
    void Update () {
        if (active)
        {
            myTimer -= Time.deltaTime;

            // For example, 9.6 seconds left shows "00:09".
            TimerLable.text = "00:0" + Mathf.FloorToInt(myTimer)+"";
        }

        if (myTimer <= 0)
        {
            active = false;
            myTimer = 10;
            archer1.gameObject.tag = "Player";
            gameObject.SetActive(false);
            if (archer)
            {
                bool archerState = archer1.active;
                archer1.gameObject.SetActive(true);
                archer.SendMessage("Stopstealth");
                archer1.gameObject.SetActive(archerState);
            }
        }
	}
}
