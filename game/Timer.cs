/*
 * Counts down a limit given in minutes, which Start converts to seconds, and shows the time as
 * m:ss on TimerLable. When less than one second remains, it shows gameOver. After two seconds it
 * asks any object named Appchair to show an ad, then freezes the game by setting Time.timeScale to
 * 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

    public GameObject gameOver;
    bool endGame;

    public UILabel TimerLable;
    public float myTimer;
    public bool active = true;
    
    int minutes;
    int seconds;
	// Use this for initialization
	void Start () {

        endGame = false;

        // Initialize the Timer.
        myTimer = myTimer * 60;

    }

	// Update the Timer.
	void Update () {
        if (active)
        {
            myTimer = myTimer - Time.deltaTime;

            // For example, 125.7 seconds gives minutes 2 and seconds 5, shown as "2:05".
            minutes = Mathf.FloorToInt(myTimer / 60F);
            seconds = Mathf.FloorToInt(myTimer - minutes * 60);

            string niceTime = string.Format("{0:0}:{1:00}", minutes, seconds);

            TimerLable.text = niceTime;
        }
        if(minutes <= 0 && seconds <= 0)
        {
            endGame = true;
        }


        if(endGame == true)
        {
            
            active = false;
            gameOver.SetActive(true);
            StartCoroutine(ExitMe());
            // One exit is enough; the countdown stops here.
            enabled = false;
        }
    }


    IEnumerator ExitMe()
    {

        yield return new WaitForSeconds(2);

        GameObject go = GameObject.Find("Appchair");
        if (go != null)
        {
            go.SendMessage("ShowAd");
        }

        Time.timeScale = 0;




    }
}
