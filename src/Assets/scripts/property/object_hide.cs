using UnityEngine;
using System;

[Serializable]
public class object_hide:MonoBehaviour {
	public float time ;
	private float update_a ;
	private bool active_a ;
	public GameObject message_object ;
	
	public object_hide(){
		time = 3;
	}
	public void Start () {
		update_a = 1/time ;
	}
	
	public void NextSecenActionFade(){
	
		active_a = true;
	}
	
	public void FixedUpdate () {
	
		if(active_a){
			
			float a = renderer.material.color.a -  (Time.fixedDeltaTime * update_a);
			

			if(0 >= a){
				
				active_a = false ;
				renderer.material.color = new Color(renderer.material.color.r,renderer.material.color.g,renderer.material.color.b,0);

				if(null != message_object)
					message_object.SendMessage("NextSceneSecondActionCompletCount");

			}else{

				renderer.material.color = new Color(renderer.material.color.r,renderer.material.color.g,renderer.material.color.b,a);
			}
			
			
			
			
		}

	}
}
