/*
 * Blinks this object's material by switching its alpha between 0 and 1 every time_flash seconds of
 * fixed time. activity_flash records whether it is currently visible.
 */
using UnityEngine;

public class score_touch_next : MonoBehaviour {
	
	float start_time_flash;
	public float time_flash;
	bool activity_flash;
	
	void FixedUpdate () {
		if(Time.fixedTime-start_time_flash>time_flash){
			if(activity_flash){
				Color color_renderer=GetComponent<Renderer>().material.color;
				color_renderer.a=0;
				GetComponent<Renderer>().material.color=color_renderer;
				activity_flash=false;
				start_time_flash=Time.fixedTime;
			}else{
				Color color_renderer=GetComponent<Renderer>().material.color;
				color_renderer.a=1;
				GetComponent<Renderer>().material.color=color_renderer;
				activity_flash=true;
				start_time_flash=Time.fixedTime;
			}
		}
	}
}
