/*
 * Keeps a single ad controller alive across scene loads, sets up the ad networks once, and shows
 * an interstitial firstAdDelay seconds after start and again each time the app resumes. Every
 * shown ad starts a cooldown coroutine lasting safetyTimerTime seconds. ShowAdSafely skips
 * requests while that cooldown runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AppChair : MonoBehaviour 
{
	public float safetyTimerTime = 5f;
	public float firstAdDelay = 3f;
	public float safetyTimer;
	public bool SafetyTimerOn = false;
	public static AppChair Instance;
	public string prevScene;
	public string currentScene;
	bool firstShown = false;
				
	void Awake () 
	{
		if(Instance == null) 
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
			
			AdMediator.initAdNetworksWithKey (1, true);
		}
		else if(Instance != this)
			Destroy(gameObject);
	}
	
	IEnumerator WaitFirstAd ()
	{
		firstShown = false;
		
		yield return new WaitForSeconds(firstAdDelay);
		
		firstShown = true;
		
		ShowAdSafely();
	}
	
	// Use this for initialization
	void Start ()
	{
		StartCoroutine(WaitFirstAd());
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void SafetyTimerStart()
	{
		// StopAllCoroutines also cancels a pending WaitFirstAd. If ShowAd is called before
		// firstAdDelay elapses, firstShown stays false and resume ads remain off.
		StopAllCoroutines();
		StartCoroutine(SafetyTimer());
	}
	
	IEnumerator SafetyTimer()
	{
		SafetyTimerOn = true;
		safetyTimer = safetyTimerTime;
		
		while(safetyTimer > 0)
		{
			safetyTimer -= Time.deltaTime;
			
			yield return new WaitForEndOfFrame();
		}
		
		SafetyTimerOn = false;
		safetyTimer = 0;
	}
	
	void OnLevelWasLoaded()
	{
		prevScene = currentScene;
		currentScene = Application.loadedLevelName;
	}
	
	void OnApplicationPause(bool pause)
	{
		// Resume ads only start once the delayed first ad has fired.
		if(!firstShown)
			return;
		
		if(pause);
		else
			ShowAdSafely();
	}
	
	public void ShowAd ()
	{
		SafetyTimerStart();
		
		Debug.Log("Showing appchair ad!");
		
		AdMediator.showInterstitial();
	}
	
	public void ShowAdSafely ()
	{
		if(SafetyTimerOn)
			Debug.Log("Won't show ad. Safety first!");
		else
			ShowAd();
	}
}
