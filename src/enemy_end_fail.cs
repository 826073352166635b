/*
 * Runs the mission-fail sequence through a deferred one-shot delegate. The trigger methods
 * firstFailPoint and allowFailPointResponse store an action in start_animation_function.
 * FixedUpdate runs that action on the next physics step, and the action sets the delegate back to
 * emptyFunction so it fires once per trigger. Actions message both the character and this object's
 * ancestors, then re-enable the pause button.
 */
using UnityEngine;
using System;

[System.Serializable]
public class enemy_end_fail : MonoBehaviour {
	bool is_allowed;
	delegate void AnimationFunction();
	AnimationFunction start_animation_function;
	GameObject character_;
	CharacterActionManager character_script_action_manager;
	enemyActionManager character_enemy_script_action_manager;
	GameObject Pause_manager;
	/// <summary>
	/// Starts with a no-op so FixedUpdate has something to call before Start swaps in
	/// emptyFunction.
	/// </summary>
	public enemy_end_fail(){
		start_animation_function = dummy_function;
	}
	public void dummy_function(){
		
	}
	void Start () {
		character_ = GameObject.Find("character");
		character_script_action_manager = (CharacterActionManager)character_.GetComponent(typeof(CharacterActionManager));
		GameObject enemy = GameObject.Find("enemy_character");
		character_enemy_script_action_manager = (enemyActionManager)enemy.GetComponent(typeof(enemyActionManager));
		start_animation_function = emptyFunction;
	}
	void Awake () {
		// The pause button is cached in Awake; actionFunction and firstFail later set it active
		// again.
		Pause_manager = GameObject.Find("/pause/pause_button");
	}
	//空の関数-------------------------------------
	public void emptyFunction(){
		
	}
	//ゲームオーバーの際の挙動-------------------------------------
	public void actionFunction(){
		// On final failure, both the character and the ancestors get the fail action and a
		// stop-move control. Gestures are restored upward, and the time manager receives
		// timeActivity.
		character_.SendMessage("changeAction",hurdleType._MISSION_FAIL);
		character_.SendMessage("executeAdditionalAction",speedControlState._STOP_MOVE);
		gameObject.SendMessageUpwards("changeAction",hurdleType._MISSION_FAIL);
		gameObject.SendMessageUpwards("executeAdditionalAction",speedControlState._STOP_MOVE);
		gameObject.SendMessageUpwards("restoreGesture");
		GameObject time_manager = GameObject.Find("time_manager");
		time_manager.SendMessage("timeActivity");
		Pause_manager.active = true;
		start_animation_function = emptyFunction;
	}
    //1度目の失敗判定ポイントでの挙動-------------------------------------
	public void firstFailPoint(){
		is_allowed = true;
		// The bullet-time stop is sent at once, but the first-fail action itself waits for the
		// next FixedUpdate.
		character_.SendMessage("executeAdditionalAction",speedControlState._BULLET_TIME_STOP);
		start_animation_function = firstFail;
	}
	//1度目の失敗した時の挙動-------------------------------------
	public void firstFail(){
		character_.SendMessage("changeAction",hurdleType._MISSION_FIRST_FAIL);
		gameObject.SendMessageUpwards("changeAction",hurdleType._MISSION_FIRST_FAIL);
		gameObject.SendMessageUpwards("restoreGesture");
		Pause_manager.active = true;
		start_animation_function = emptyFunction;
	}
	//失敗判定ポイントでの挙動-------------------------------------
	public void allowFailPointResponse(){
		// The final-fail action is only queued here; it runs on the next physics step.
		is_allowed = true;
		start_animation_function = actionFunction;
	}
	//--------------------------------------
	void FixedUpdate () {
		// Runs the pending action. Because every action resets the delegate, each trigger produces
		// exactly one run.
		start_animation_function();
	}
}
