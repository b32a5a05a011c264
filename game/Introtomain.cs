using UnityEngine;

public class Introtomain : MonoBehaviour {
	public float timer = 0;
	float count = 0;
	public GameObject cam;
	public GameObject maincam;
	public GameObject instruct;
	public GameObject waypoint;
	public GameObject ControlFreak;
	// Use this for initialization
	void Start () {
		if(ControlFreak != null)
			ControlFreak.SetActive(false);
		
		count = 0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This counts scaled seconds, so it stalls while timeScale is 0.
		count = count+1f*Time.deltaTime;
		if(timer<count)
		{
			if(ControlFreak != null)
				ControlFreak.SetActive(true);
			cam.SetActive(false);
			maincam.SetActive(true);
			instruct.SetActive(true);
			// The waypoint outlives the intro camera by 2 seconds.
			Destroy(waypoint,2f);
			Destroy(cam);
			// The hand-over is done once.
			enabled = false;
		}
	}
}
