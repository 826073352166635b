/*
 * Pauses and resumes the game for the pause menu. onPause saves the time scale, hides the
 * gesture_array object and stops time, while onResume restores both and hides the menu. The flag
 * makes repeated onPause calls do nothing until onResume has run.
 */
using UnityEngine;

[System.Serializable]
public class pause_buttons_manager : MonoBehaviour {
  
	private float  save_time_scale;
	private GameObject gesture_array;
	private bool pase_one_check;
	
	void Start () {
		gameObject.SetActiveRecursively(false);
		
		gesture_array = GameObject.Find("/UI/gesture_array");
		
	}

	public pause_buttons_manager(){
		pase_one_check = true;
	}
	
	public void onPause () {
		if(pase_one_check){
			save_time_scale = Time.timeScale;
			
			gesture_array.SetActiveRecursively(false);
			
			Time.timeScale = 0.0f;
			this.pase_one_check = false;
		}
	
	}
	
	public void onResume () {
		Time.timeScale = save_time_scale;
		
		gesture_array.SetActiveRecursively(true);
		gameObject.SetActiveRecursively(false);
		this.pase_one_check = true;
	}
	
}
