/*
 * Flashes a sprite by fading its material alpha up to max_alpha and back down, repeating
 * flash_count times, then tells the effect manager with fadeActionEnd. activityFlash moves the
 * sprite to its display position and starts the cycle at alpha 1. Non-red flashes are parked off
 * to the side at start. When flash_start_first is set, the effect runs from scene start and stops
 * once alpha reaches the maximum, without fading down.
 */
using UnityEngine;

[System.Serializable]
public class last_effect_flash : MonoBehaviour {
	
	//エフェクトを起こす回数
	public int   flash_count;
	//光の速度
	public float fadeSpeed;
	//アルファ値限界
	public float max_alpha;
	//エフェクトの位置
	public float activity_position_x;
	public float activity_position_y;
	
	//赤フラッシュが選択された場合 スターとアドバイスの違い->スターはスタンアニメーションをする。
	public bool flash_red;
	
	//false->アルファ値が0→flash_countに変わる
	//true ->アルファ値がflash_countでスターとアドバイスの瞬間で使用
	public bool flash_start_first;

	//エフェクトを行うオブジェクト
	private GameObject last_coll_function_object;

	
	//光にする
	//光らない
	private float alpha;
	private float fadeDir;

	private bool next_action;
	private bool activity;
	
	//エフェクトの回数設定
	private int   current_flash;
	
	private readonly float wait_position_x; 

	
	public last_effect_flash(){
		fadeSpeed = 0.3f;
		fadeDir = 1.0f;
		current_flash = 1;
		wait_position_x = 2000.0f;

	}
	
	void FixedUpdate () {
		if(activity){
	
			// Rising uses direction 1 and falling uses -0.1, so with fadeSpeed 0.3 a fall from 1
			// to 0 takes about 33 seconds, against about 3.3 seconds for the rise.
			alpha += fadeDir * fadeSpeed * Time.deltaTime;
			Color color = renderer.material.color;
			color.a = alpha;
			renderer.material.color = color;
			//指定した透明度に達した場合
			if(max_alpha <= alpha){
				Color max_color = renderer.material.color;
				max_color.a = max_alpha;
				renderer.material.color = max_color;
			
				//false->フラッシュが普通で赤より先に実行された場合
				if(!flash_start_first){
					fadeIn();
					next_action   = true;
				}else{
					activity = false;
				}
			//エフェクト終了
			}else if(0 >= alpha && next_action){
				
			
				//指定した回数以上実行した場合終了
				if(current_flash == flash_count){
				 	
					if(last_coll_function_object){
						last_coll_function_object.SendMessage("fadeActionEnd");
					}
					
					activity = false;
					next_action = false;
					alpha = 0;
					// Setting the counter back to 1 lets a later activityFlash run the full number
					// of flashes again.
					current_flash = 1;
				//次のエフェクトへ
				}else{
					next_action = false;
					fadeOut();                         
					current_flash += 1;
				}
			}
		}
	}
	
	//次のエフェクトをする為の光の移動設定
	public void fadeIn(){
		fadeDir = -0.1f;                             
	}
	
	public void fadeOut(){
		fadeDir = 1.0f;                             
	}
	
	//エフェクトの関数
	public void activityFlash(){
		activity = true;
		//エフェクトの指定位置に移動
		Vector3 position = this.transform.localPosition;
		position.x = activity_position_x;
		this.transform.localPosition = position;
		position = this.transform.localPosition;
		position.y = activity_position_y;
		this.transform.localPosition = position;
		
		alpha = 1;
		fadeOut();
	}
	
	// Use this for initialization
	void Start () {
		alpha = 0;
		last_coll_function_object = GameObject.Find("effect_manager");
		//スターかアドバイスのエフェクトならば
		if(!flash_red){
			Vector3 position = this.transform.localPosition;
			position.x = wait_position_x;
			this.transform.localPosition = position;
		}
		
		if(flash_start_first){
			activity = true;
		}
		
		fadeOut();
		
	}
	
}
