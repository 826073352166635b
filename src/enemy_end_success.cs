/*
 * Runs the mission-success sequence with the same deferred one-shot delegate. Each of the three
 * trigger methods stops the time manager's count and queues a final, first or last success action.
 * FixedUpdate runs that action on the next physics step, and the action then resets the delegate
 * to emptyFunction. The actions send changeAction and executeAdditionalAction to the character and
 * up this object's hierarchy.
 */
using UnityEngine;
using System;

[System.Serializable]
public class enemy_end_success : MonoBehaviour {
	bool is_allowed;
	delegate void AnimationFunction();
	AnimationFunction start_animation_function;
	GameObject character_;
	CharacterActionManager character_script_action_manager;
	enemyActionManager character_enemy_script_action_manager;
	public enemy_end_success(){
		// A no-op keeps the delegate callable until Start sets emptyFunction.
		start_animation_function = dummy_function;
	}
	public void dummy_function(){
		
	}
	//最終成功-------------------------------
	public void allowSuccessPointResponse(){
		is_allowed = true;
		GameObject time = GameObject.Find("time_manager");
		// The count stops immediately when the trigger arrives; the animation follows a step
		// later.
		time.SendMessage("stopCount");
		start_animation_function = actionFunction;
	}
	//1度目成功-------------------------------
	public void FirstSuccessPoint(){
		is_allowed = true;
		// Only the first success sends bullet-time stop to the character right away. It uses
		// character_, so this must not be called before Start has run.
		character_.SendMessage("executeAdditionalAction",speedControlState._BULLET_TIME_STOP);
		GameObject time = GameObject.Find("time_manager");
		time.SendMessage("stopCount");
		start_animation_function = firstAction;
	}
	//ラスト成功-------------------------------
	public void LastSuccessPoint(){
		is_allowed = true;
		GameObject time = GameObject.Find("time_manager");
		time.SendMessage("stopCount");
		start_animation_function = LastAction;
	}
	//-------------------------------
	public void LastAction(){
		character_.SendMessage("changeAction",hurdleType._MISSION_LAST_SUCCESS);
		// The character gets _ALL_STOP_MOVE while the ancestors get only _STOP_MOVE.
		character_.SendMessage("executeAdditionalAction",speedControlState._ALL_STOP_MOVE);
		gameObject.SendMessageUpwards("changeAction",hurdleType._MISSION_LAST_SUCCESS);
		gameObject.SendMessageUpwards("executeAdditionalAction",speedControlState._STOP_MOVE);
		start_animation_function = emptyFunction;
	}
	public void firstAction(){
		character_.SendMessage("changeAction",hurdleType._MISSION_FIRST_SUCCESS);
		// The first success switches actions without sending any speed control.
		gameObject.SendMessageUpwards("changeAction",hurdleType._MISSION_FIRST_SUCCESS);
		start_animation_function = emptyFunction;
	}
	//空の関数-------------------------------
	public void emptyFunction(){
		
	}
	//-------------------------------------
	void Start () {
		// Start requires scene objects named character and enemy_character.
		character_ = GameObject.Find("character");
		character_script_action_manager = (CharacterActionManager)character_.GetComponent(typeof(CharacterActionManager));
		GameObject enemy = GameObject.Find("enemy_character");
		character_enemy_script_action_manager = (enemyActionManager)enemy.GetComponent(typeof(enemyActionManager));
		start_animation_function = emptyFunction;
	}
	//---------------------------------------
	void FixedUpdate () {
		// Runs whichever action is pending, then stays idle until the next trigger.
		start_animation_function();
	}
	//----------------------------------
	public void actionFunction(){
		character_.SendMessage("changeAction",hurdleType._MISSION_SUCCESS);
		// As in LastAction, the character is fully stopped while the ancestors get the ordinary
		// stop.
		character_.SendMessage("executeAdditionalAction",speedControlState._ALL_STOP_MOVE);
		gameObject.SendMessageUpwards("changeAction",hurdleType._MISSION_SUCCESS);
		gameObject.SendMessageUpwards("executeAdditionalAction",speedControlState._STOP_MOVE);
		start_animation_function = emptyFunction;
	}
}
