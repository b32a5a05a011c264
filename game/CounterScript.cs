/*
 * Shows count/total on this object's UILabel. When CountInc reaches the total, it reveals
 * LevelCleared, clamps the count, and two seconds later asks an object named Appchair for an ad
 * and freezes time.
 */
using UnityEngine;
using System.Collections;

public class CounterScript : MonoBehaviour {
	public int mCount;
	public int totalCount;
	public GameObject LevelCleared;
	
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<UILabel>().text = mCount + "/" + totalCount;	
	}
	
	public void CountInc()
	{
		mCount += 1;
		if(mCount >= totalCount)
		{
			LevelCleared.SetActive(true);
			mCount = totalCount;
			StartCoroutine(ExitMe());
		}
		gameObject.GetComponent<UILabel>().text = mCount + "/" + totalCount;
	}
	
	public void CountUpdate(int tCount)
	{
		totalCount = tCount;
		gameObject.GetComponent<UILabel>().text = mCount + "/" + totalCount;
	}
	
	IEnumerator ExitMe()
	{
		yield return new WaitForSeconds(2);
		
		GameObject go = GameObject.Find("Appchair");
		
		if(go != null)
			go.SendMessage("ShowAd");
		
		Time.timeScale = 0;
	}
}
