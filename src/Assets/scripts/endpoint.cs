/*
 * When the object named "character" enters this trigger, it ends the run: speeds are zeroed
 * through BackgroundManager, then the enemy, timer and effect objects are notified.
 */
using UnityEngine;

[System.Serializable]
public  class endpoint : MonoBehaviour {
	
	BackgroundManager background_speed_script;
	
	// Use this for initialization
	public virtual void Start () {
		GameObject background = GameObject.Find ("background_manager");
		background_speed_script = (BackgroundManager)background.GetComponent (typeof(BackgroundManager));
	}
	
	public virtual void OnTriggerEnter (Collider collision){
		if (collision.gameObject.name == "character") {
			background_speed_script.setSpeed (0);
			background_speed_script.setIncreaseSpeed (0);
			// Comes after the gated calls because it clears the manager's update flag, and any
			// gated call made after it would be ignored.
			background_speed_script.setSpeedBackground (0, false);
			//エネミーの動きを停止
			GameObject enemy = GameObject.Find ("/enemy_character");
			enemy.SendMessage ("EndPointSpeedControll");

			GameObject eff_menager = GameObject.Find("effect_manager");
			GameObject time_manager = GameObject.Find("/UI/time_manager");
			time_manager.SendMessage("SetEnable",false);
			eff_menager.SendMessage("distanceEnd");
			collision.gameObject.SendMessage("ActivityMove");
		}
	}
}
