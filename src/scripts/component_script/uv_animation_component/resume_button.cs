/*
 * Resumes the game from the pause menu when a single touch both begins and ends on a collider
 * named like this object. The press plays a sound and attaches a click effect as a child. If that
 * press set first_touch, the release sends PauseSound with false and sends onResume to this object
 * and its parents.
 */
using UnityEngine;

//ポーズ画面復帰選択肢で使用するスクリプト
[System.Serializable]
public class resume_button : MonoBehaviour {

	private GameObject  click_effect;
	public GameObject click;
	private bool first_touch;
	
	void Update () {
		//タッチ中の場合
		if(Input.touchCount == 1){ //タッチされているなら実行
		
			Touch touch = Input.GetTouch(0);
			
			Ray ray = Camera.main.ScreenPointToRay(touch.position );
			RaycastHit hit = new RaycastHit();
			//押した場合 
			if(touch.phase == TouchPhase.Began ){
				if (Physics.Raycast(ray, out hit, 1200)) {
					if(hit.collider.name == this.gameObject.name){
						GameObject sound_manager = GameObject.Find("/sound_manager");
						sound_manager.SendMessage("selectButton");							
						this.click_effect = (GameObject)Instantiate(this.click,new Vector3(0,0,0),Quaternion.identity);//(球,座標,クォータニオン)
						this.click_effect.transform.parent = this.transform;//指定オブジェクト子
						this.click_effect.transform.localPosition = new Vector3(0,0,0.4f);
						
						this.first_touch = true;
					}
				}
				
				
			//離した場合
			}else if(touch.phase == TouchPhase.Ended){
				
				
				if (Physics.Raycast(ray, out hit, 1200)) {
					
					if(hit.collider.name == this.gameObject.name && this.first_touch){
						GameObject sound_manager = GameObject.Find("/sound_manager");
						sound_manager.SendMessage("PauseSound",false);		

						gameObject.SendMessageUpwards("onResume");
					}
			
				}
				
				// The effect is removed on any release that follows a valid press, even one ending
				// off the button, so an abandoned press leaves no effect behind.
				if(this.first_touch){
					Destroy(this.click_effect);
					this.first_touch = false;
				}
										
			}
		} 
		
	}
}
