/*
 * Watches the frame index of the uv_animation on this object at each physics step. When that frame
 * becomes 4 or 10, it sends RunSound to the assigned sound_manager.
 */
using UnityEngine;

public class titile_character : MonoBehaviour {
	public GameObject sound_manager ;
	uv_animation script_uv_manager ; 
	float run_state_speed = 20.0f ; 
	bool activity = true ; 
	int animation_speed; 
	float previous_time;  
	int current_animation_count ; 
	
	
	int save_texture_length; 

	// Use this for initialization
	void Start () {
		script_uv_manager = (uv_animation)gameObject.GetComponent(typeof(uv_animation)) ;
	
		
		
		
	}	

	void FixedUpdate() { 
		// Comparing with the last seen frame means the sound plays once per entry into frame 4 or
		// 10, even when that frame lasts several physics steps.
		if( current_animation_count != script_uv_manager.getCurrentFrame() ) {
			current_animation_count = script_uv_manager.getCurrentFrame() ; 
			if( current_animation_count == 4 || current_animation_count == 10) { 
				sound_manager.SendMessage("RunSound") ; 
			}	
		} 
		
		
		
	}

}
