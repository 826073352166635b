/*
 * Turns this object into a play button. Start calls onAdHide on the current Android activity.
 * Update quits on Escape. On the first single touch that begins on this object's collider, it
 * plays the select sound, stops the UV animation, swaps the material and asks action_manager to
 * start the next scene, passing this object's name.
 */
using UnityEngine;
using System;

[Serializable]
public class play_action :MonoBehaviour {
	
	// 選択時に変更するマテリアル
	public Material select_chage_material ;
	
	private bool first_select ;
	public play_action(){
		first_select = true;
	}
	
	public void Start () {

		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("onAdHide"); 
	}
	
	// ユーザがプレイボタンを叩くとき、Sceneを変更してくれるスクリプト
	public void Update () {
		if(Time.timeScale == 0) return; //時間が止まっている間(警告表示中)は受け付けない
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
		else if(Input.touchCount == 1){
			
			// 一回の入力受け入れて、他モデルを認識しないように
			Touch touch = Input.GetTouch(0); 
			
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit= new RaycastHit();
			
			if (touch.phase == TouchPhase.Began && Physics.Raycast(ray, out hit, 1200) && hit.collider.name == gameObject.name && first_select)
			{
				// Cleared before acting, so later touches on this button are ignored.
				first_select = false;
				
				uv_animation button_animation = (uv_animation)gameObject.GetComponent(typeof(uv_animation));
				
				// この条件を分ける
				// タッチ
				//  action 0　->　単純にtouchの部分だけmaterialを変える
				//  action 1 ->　シーンを変更する
				GameObject sound_manager = GameObject.Find("/sound_manager");
				sound_manager.SendMessage("SelectSound");
				button_animation.setSpeed(0);
				renderer.material = select_chage_material;
				GameObject action_manager = GameObject.Find("/action_manager");
				action_manager.SendMessage("NextSceneSecondAction");
				action_manager.SendMessage("NextSceneName",gameObject.name);
			}    
		}
	}
}
