/*
 * Fades this object's material alpha to zero over time seconds once NextSecenActionFade is called,
 * then sends NextSceneSecondActionCompletCount to message_object if one is set.
 */
using UnityEngine;
using System;

[Serializable]
public class object_hide:MonoBehaviour {
	public float time ;
	private float fade_rate ;
	private bool is_fading ;
	public GameObject message_object ;
	
	public object_hide(){
		time = 3;
	}
	public void Start () {
		// The rate is per second, so time 3 gives 1/3 and a fully opaque material reaches 0 in
		// about 3 seconds; time is read only here.
		fade_rate = 1/time ;
	}
	
	public void NextSecenActionFade(){
	
		is_fading = true;
	}
	
	public void FixedUpdate () {
	
		if(is_fading){
			
			float a = renderer.material.color.a -  (Time.fixedDeltaTime * fade_rate);
			

			if(0 >= a){
				
				is_fading = false ;
				renderer.material.color = new Color(renderer.material.color.r,renderer.material.color.g,renderer.material.color.b,0);

				if(null != message_object)
					message_object.SendMessage("NextSceneSecondActionCompletCount");

			}else{

				renderer.material.color = new Color(renderer.material.color.r,renderer.material.color.g,renderer.material.color.b,a);
			}
			
			
			
			
		}

	}
}
