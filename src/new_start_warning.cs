/*
 * Shows or hides a pause dialog: showing it freezes time at scale 0; the true answer closes it and
 * resumes, while the false answer destroys share_data_object and loads the title scene.
 */
using UnityEngine;

public class new_start_warning : MonoBehaviour {

	public void ActivitySetting( bool setting_activity ) {
		gameObject.SetActiveRecursively(setting_activity) ; 
		if(  setting_activity ) 
			Time.timeScale = 0 ; 
		else 
			Time.timeScale = 1 ; 
	}
	public void selectButton( bool click ) {
		if( click ) { 
			ActivitySetting(false)  ; 
		}
		else {
			GameObject share_object_data = GameObject.Find("/share_data_object") ; 
			DestroyImmediate(share_object_data) ; 
			Application.LoadLevel("title") ; 
			Time.timeScale = 1 ; 
		}

	}
}
