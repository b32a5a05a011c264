/*
 * Freezes time and hides the ControlFreak controls while the instructions show. A left click or
 * Close hides the instructions, resumes time and controls, and reveals the level and timer
 * objects.
 */
using UnityEngine;

public class Instructions : MonoBehaviour 
{
	public GameObject inst;
	public GameObject time;
	public GameObject level;
	public GameObject ControlFreak;
	// Use this for initialization
	void Start () 
	{
		if(ControlFreak != null)
			ControlFreak.SetActive(false);
		Time.timeScale = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{			
            Close();
		}	
	}
	
	public void Close()
	{
		if(ControlFreak != null)
			ControlFreak.SetActive(true);
		
		inst.SetActive(false);
		Time.timeScale = 1;
		
		level.SetActive(true);
		time.SetActive(true);
	}
}
