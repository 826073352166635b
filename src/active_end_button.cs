/*
 * Hides the object at start. Each time it is enabled, the next physics step starts a coroutine
 * that shows active_button after button_on_time seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class active_end_button : MonoBehaviour {
	public GameObject active_button;
	public int button_on_time;
	bool activity;
	
	void Start () {
		gameObject.SetActiveRecursively(false);

	}
	void OnEnable () {
		activity = true;
		gameObject.SetActiveRecursively(true);
	}
	
	void FixedUpdate () {
		if(activity){
			activity = false;
			StartCoroutine(OnButton());
		}
	}
	IEnumerator OnButton(){
		yield return new WaitForSeconds(button_on_time);
		active_button.SetActiveRecursively(true);
	}

}
