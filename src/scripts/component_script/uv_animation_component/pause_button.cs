/*
 * Opens the pause menu when Escape is pressed or when a single touch ends on a collider named like
 * this object. Each path plays the select and pause sounds, activates the pause menu object and
 * all its children, then sends it onPause.
 */
using UnityEngine;

//ポーズ画面移動に使用するスクリプト
[System.Serializable]
public class pause_button : MonoBehaviour 
{

	private GameObject pause_select_buttons;
	
	void Awake () {
		pause_select_buttons  = GameObject.Find("/pause/pause_select_buttons");
		
	}

	void Update(){
		// A time scale of zero means the game is already paused, so input is ignored and the menu
		// is not opened a second time.
		if(Time.timeScale == 0) return; //時間が止まっている間は受け付けない
		if(Input.GetKeyDown(KeyCode.Escape)){
			GameObject sound_manager = GameObject.Find("/sound_manager");
			sound_manager.SendMessage("selectButton");							
			sound_manager.SendMessage("PauseSound",true);							
			pause_select_buttons.SetActiveRecursively(true);
			pause_select_buttons.SendMessage("onPause");
		
		}else{
			if(Input.touchCount == 1){ //タッチされているなら実行
				Touch touch = Input.GetTouch(0);
				Ray ray = Camera.main.ScreenPointToRay( touch.position);
				RaycastHit hit = new RaycastHit();
				if (touch.phase == TouchPhase.Ended) {
					if (Physics.Raycast(ray, out hit, 1200)) {
						if( hit.collider.name == gameObject.name){
							GameObject sound_manager = GameObject.Find("/sound_manager");
							sound_manager.SendMessage("selectButton");							
							sound_manager.SendMessage("PauseSound",true);							
													
							pause_select_buttons.SetActiveRecursively(true);
							pause_select_buttons.SendMessage("onPause");
							
						}
					}
				}
			}
		}
	}

}
