/*
 * Plays the archer's spear clip frozen at its first frame, with a fresh spear held in the right
 * hand. Pressing A sets the clip speed to 1; past normalized time 1.2/6 the spear is unparented
 * and launched upward and forward under gravity, and pauseAnim blocks a second launch. Once the
 * clip passes its end it is rewound, frozen and rearmed with a new spear.
 */
using System;
using UnityEngine;

[Serializable]
public class CustomShowCaseAnimation : MonoBehaviour {
	public string idleAnimation;
	public string spearAnimation;
	public Transform archer;
	public Transform arrowAudio;
	float lastArrowAudioTime;
	bool  arrowAudioToogle = true;
	public GameObject refSpear;
	public GameObject SpearObj;
	GameObject mSpear;
	public Transform rightHand;
	public float movespeed;
	bool pauseAnim = false;

	public virtual void Start (){
		archer.GetComponent < Animation > ().Play(spearAnimation);
		archer.GetComponent < Animation > ()[spearAnimation].speed = 0;
		SpearInstatiate(); 
	}
	
	public virtual void SpearInstatiate (){
		mSpear = Instantiate(SpearObj);
		mSpear.transform.parent = rightHand.transform;
		mSpear.transform.position = refSpear.transform.position;
		mSpear.transform.localRotation = refSpear.transform.localRotation;
	}
	
	public virtual void Update (){
		// 6/6 is integer division equal to 1, so this fires only after the clip runs past its end.
		if(archer.GetComponent < Animation > ()[spearAnimation].normalizedTime > (6/6)){
			archer.GetComponent < Animation > ()[spearAnimation].normalizedTime = 0;
			archer.GetComponent < Animation > ()[spearAnimation].speed = 0;
			SpearInstatiate(); 
		}
		if(archer.GetComponent < Animation > ()[spearAnimation].normalizedTime > 1.2f/6.0f){ 
			if(pauseAnim) return;
			mSpear.gameObject.transform.parent = null;
			mSpear.transform.LookAt(mSpear.transform.position);
			mSpear.GetComponent <Rigidbody>().AddForce(transform.up * 200.0f);
			mSpear.GetComponent <Rigidbody>().AddForce(transform.forward * movespeed);
			mSpear.GetComponent <Rigidbody>().useGravity = true;
			pauseAnim = true;
		}
		 
		if(CFInput.GetKeyDown(KeyCode.A)){
			 archer.GetComponent < Animation > ()[spearAnimation].speed = 1;
			pauseAnim = false;
		}
	}
}
