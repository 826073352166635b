/*
 * Once NextSecenActionFade arrives, sets this character's animation speed to 26 and moves it
 * toward negative x at move_speed every physics step, with no stopping point.
 */
using UnityEngine;


//モード選択画面 キャラクター第二位置調整スクリプト
[System.Serializable]
public class main_character_action : MonoBehaviour {

	
	public float move_speed;
	private bool activity;
	
	private uv_animation ani_script;
	
	// Use this for initialization
	void Start () {
		this.ani_script = (uv_animation)this.gameObject.GetComponent(typeof(uv_animation));

	}
	
	//第二位置調整
	public void NextSecenActionFade () {
		activity = true;
		ani_script.setSpeed(26);
	}
	
	void FixedUpdate () {
		
		if(activity){
			
			transform.Translate(Time.fixedDeltaTime * -move_speed,0,0);
			
		}
	}
}
