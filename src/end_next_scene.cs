/*
 * Handles the end-screen choice. True retries the current scene and false goes to stage_select;
 * both reset the time scale, store the target in share_data and load loading_scene, which reads it
 * back.
 */
using UnityEngine;

[System.Serializable]
public class end_next_scene : MonoBehaviour {
	public bool first_appeal;
	share_data xml_script;
	// Use this for initialization
	void Start () {
		if(!first_appeal)gameObject.SetActiveRecursively(false);
		GameObject information_manager = GameObject.Find("/share_data_object");
		xml_script = (share_data)information_manager.GetComponent(typeof(share_data));
	}
	public void selectButton(bool set_select_button){
		if(set_select_button){
			Time.timeScale = 1;
			xml_script.setLoadingScene(Application.loadedLevelName);
			Application.LoadLevel("loading_scene");
		}else{
			Time.timeScale = 1;
			xml_script.setLoadingScene("stage_select");
			Application.LoadLevel("loading_scene");
		}
	}
}
