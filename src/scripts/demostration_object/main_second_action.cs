/*
 * Fades this object's material in or out when NextSecenActionFade arrives, depending on
 * select_fadein. It reports to the action manager once alpha is clamped to exactly 1 or 0. Start
 * makes the material fully transparent beforehand.
 */
using UnityEngine;

//モード選択画面のテクスチャー変更スクリプト
[System.Serializable]
public class main_second_action : MonoBehaviour {
		
	//透明化するスピード
	public GameObject action_manager;
	public float fadeSpeed;
	public bool select_fadein;
	
		
	private float alpha;
	//透明化するための数字
	private int   fadeDir;
	
	//次のシーンに移動するかどうか
	private bool  next_scene;
	
	//シーンを何回移行したかを数える
	private int   scene_count;
	
	//動作を開始するかどうか
	private bool  activity;
	
	public main_second_action(){
		fadeSpeed = 0.3f;
		fadeDir = 1;
	}
	
	
	void Start () {
		Color color = renderer.material.color;
		color.a = 0;
		renderer.material.color = color;
	}
	
	// シーン移行の際に選択されてる物を強調する
	public void NextSecenActionFade () {
		
		//select_fadeinがtrue その場合は表示する
		if(select_fadein){
			alpha = 0;
			activity = true;
			fadeIn();
		}else{
			// A fade-out starts from fully opaque even though Start set alpha to 0.
			alpha = 1;
			activity = true;
			fadeOut(); 
		}
	}
	
	void FixedUpdate () {
		
		if(activity){
			//アルファ値を変化させる
			alpha += fadeDir * fadeSpeed * Time.fixedDeltaTime;
	
			// Clamping makes the exact comparisons below reachable; with fadeSpeed 0.3, a full
			// fade takes about 3.3 seconds.
			alpha = Mathf.Clamp01(alpha);
			//アルファ値を反映する
			Color color = renderer.material.color;
			color.a = alpha;
			renderer.material.color = color;
			
			//シーンが切替最後	
			if(select_fadein){
				if(1 == alpha){
					activity = false;
					action_manager.SendMessage("NextSceneSecondActionCompletCount");
				}
			}else{
				if(alpha == 0){
					activity = false;
					action_manager.SendMessage("NextSceneSecondActionCompletCount");
				}
			}
		}	
	}
	
	//明るくする
	public void fadeIn(){
		fadeDir = 1;                             
	}
	
	//暗くする
	public void fadeOut(){
		fadeDir = -1;                             
	}
	
}
