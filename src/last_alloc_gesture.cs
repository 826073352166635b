/*
 * Runs a final challenge made of gestures grouped into controls. gestureNumberInControl gives each
 * gesture's group, controls gives each group's time limit, and base_controls_point gives its base
 * score. showGesture starts a control by spawning the current gesture prefab and a scaled,
 * script-disabled preview of the next gesture in the same group. nextGesture advances on success,
 * saves a time-based score and tells the LastControlCenter received through superScript which
 * outcome to play. FixedUpdate fails the control when its deadline passes, or advances
 * automatically when that control's always_success flag is set.
 */
using UnityEngine;
using System;
[System.Serializable]
public class last_alloc_gesture : MonoBehaviour {
	/// <summary>
	/// Indexed by control number, so it needs one entry per control.
	/// </summary>
	public bool[] always_success;
	public float always_success_time = 0.5f;
    public float[] controls;
	public GameObject[] gestures;
	/// <summary>
	/// Indexed by gesture number in parallel with gestures; consecutive equal values form one
	/// control.
	/// </summary>
	public int[] gestureNumberInControl;
	public float[] base_controls_point;
    float next_gui_size_x;//相対的に大きさを変更するときに使う
	float next_gui_size_y;//GUとアニメーションで同じsizeにすると楽なのでこれを使って変更
	float next_gui_position_x;
	float next_gui_position_y;
	float now_gui_position_x;
	float now_gui_position_y;
	GameObject actived_GUI_texture;
	GameObject actived_next_GUI_texture;
	float basic_time;
	int current_control_number;
	int current_gesture_number;
	/// <summary>
	/// The first gesture of the current control, used by restoreSetting to rewind.
	/// </summary>
	int current_control_first_gesture_number;
	bool is_active;
	int hurdle_type_number;
	float start_time;
	CharacterActionManager character_state;
	float time_for_always_success;
	manager_effect gesture_effect;
	game_sound_effect gesture_effect_sound;
	gesture_manager time_manager_script;
	LastControlCenter hurdle_script;
	void Start () {
		// The instance ID makes the name unique, and that name is what the spawned gesture prefabs
		// receive through receiveGameObjectName.
		gameObject.name = gameObject.name+"_"+GetInstanceID();
		GameObject time_manager = GameObject.Find("gesture_manager");
		last_alloc_gesture script_this = (last_alloc_gesture)gameObject.GetComponent(typeof(last_alloc_gesture));
		gesture_random gesture_randomizer = (gesture_random)time_manager.GetComponent(typeof(gesture_random));
		// Every slot is replaced by a random prefab, so the inspector contents of gestures only
		// set how many there are.
		for(int i=0;i<gestures.Length;i++)gestures[i] = gesture_randomizer.randomGesture();
		time_manager_script = (gesture_manager)time_manager.GetComponent(typeof(gesture_manager));
		time_manager_script.getCurrentGesturePosition(script_this);
		time_manager_script.getNextPosition(script_this);
		time_manager_script.getNextGesturSize(script_this);
		// This script is handed upward through getScript.
		gameObject.SendMessageUpwards("getScript",script_this);
		GameObject sound_object = GameObject.Find("sound_manager");
		gesture_effect_sound = (game_sound_effect)sound_object.GetComponent(typeof(game_sound_effect));
		GameObject effect_object = GameObject.Find("effect_manager");
		gesture_effect = (manager_effect)effect_object.GetComponent(typeof(manager_effect));
		GameObject character_object = GameObject.Find("character");
		character_state = (CharacterActionManager)character_object.GetComponent("CharacterActionManager");

	}
	//----------------------------
	public void setCurrentPosition(gesturePosition position_) {
		now_gui_position_x = position_.x;
		now_gui_position_y = position_.y;
	}
	//-------------------------------------
	public void setNextPosition(gesturePosition position_) {
		next_gui_position_x = position_.x;
		next_gui_position_y = position_.y;
	}
	//-------------------------------------
	public void setNextSize(gestureSize size_) {
		next_gui_size_x = size_.x;
		next_gui_size_y = size_.y;
	}
	public bool checkLastGestureAtCurrentControl(int gesture_number){
		bool is_last_gesture = false;
		// Returns true when gesture_number starts a new group, and records it as that control's
		// first gesture. For groups [0,0,1,1], number 2 returns true and stores 2, while number 1
		// returns false; 0 is never checked.
		if(0 < gesture_number && gestureNumberInControl[gesture_number] != gestureNumberInControl[(gesture_number-1)]){
			current_control_first_gesture_number = gesture_number;
			is_last_gesture = true;
		}
		return is_last_gesture;
	}
	public void gestureSuccessActivity(){
		// Marks every control for automatic success.
		for(int i=0;i < always_success.Length;i++)always_success[i] = true;
	}
	void FixedUpdate () {
		if(is_active){
			if(always_success[current_control_number]){
				// After always_success_time, for example 0.5 s, since the last gesture was shown,
				// the next gesture is taken as done.
				if(time_for_always_success+always_success_time < Time.fixedTime)nextGesture();
			}
			// Timeout path: removes both textures and reports FirstFail in the last-control state,
			// otherwise fail. It then stops the gesture timer and goes inactive.
			if(is_active && basic_time < Time.fixedTime){
				DestroyImmediate(actived_GUI_texture.gameObject);
				if(null != actived_next_GUI_texture)DestroyImmediate(actived_next_GUI_texture.gameObject);
                if((int)StateType.STATE_MISSION_LAST_CONTROLL==character_state.getState())hurdle_script.choiceHurdle("FirstFail");
				else hurdle_script.choiceHurdle("fail");
                time_manager_script.GestureDisable();
                is_active = false;
			}
		}
	}
	public void getGestureTime(GameObject receiving_object){
		int current = current_control_number;
		// Once every control has finished, the last limit is used. With 3 controls and the number
		// at 3, controls[2] is sent.
		if(current_control_number >= controls.Length)current -= 1;
		receiving_object.SendMessage("setGestureTime",controls[current]);
	}
	//-------------------
	public void nextGesture() {
		gesture_effect.ActivityEffect();
		gesture_effect_sound.gestureSuccessSound();
		DestroyImmediate(actived_GUI_texture.gameObject);
        if(null != actived_next_GUI_texture)DestroyImmediate(actived_next_GUI_texture.gameObject);
		// current_gesture_number already points past the gesture just shown, so reaching the array
		// length means all gestures are done.
		if(current_gesture_number >= gestures.Length){
			// The score is remaining time times base points per second. With a limit of 5, base
			// 100 and 2 s elapsed, it is (5−2)×(100/5)=60. start_time is set only in showGesture,
			// so elapsed time counts from the start of the control.
			hurdle_script.pointSave((controls[current_control_number]-(Time.fixedTime-start_time))*(base_controls_point[current_control_number]/controls[current_control_number]));
            hurdle_script.choiceHurdle("LastSuccess");
			time_manager_script.GestureDisable();
			is_active = false;
		}else if(checkLastGestureAtCurrentControl(current_gesture_number)){
			if((int)StateType.STATE_MISSION_LAST_CONTROLL==character_state.getState()){
				hurdle_script.pointSave((controls[current_control_number]-(Time.fixedTime-start_time))*(base_controls_point[current_control_number]/controls[current_control_number]));
				hurdle_script.choiceHurdle("FirstSuccess");
				time_manager_script.GestureDisable();
			}else{
				hurdle_script.pointSave((controls[current_control_number]-(Time.fixedTime-start_time))*(base_controls_point[current_control_number]/controls[current_control_number]));
				hurdle_script.choiceHurdle("success");
				time_manager_script.GestureDisable();
			}
            // Moves to the next control; showGesture(0) then spawns its first gesture and restarts
            // the deadline.
            current_control_number += 1;
			time_manager_script.GestureDisable();
            showGesture(0);
		}else{
			//ジェスチャー成功確定時間の設定
			time_for_always_success = Time.fixedTime;
			time_manager_script.NextGesutreEffect();
			//ジェスチャー実行中の次のジェスチャーの描画
			actived_GUI_texture = (GameObject)Instantiate(gestures[current_gesture_number],new Vector3(now_gui_position_x,now_gui_position_y,130),Quaternion.identity);
			actived_GUI_texture.gameObject.SendMessage("receiveGameObjectName",gameObject.name);
			current_gesture_number += 1;
			// A preview is shown only when a further gesture exists and belongs to the same group.
			if(current_gesture_number < gestures.Length && gestureNumberInControl[(current_gesture_number-1)] == gestureNumberInControl[(current_gesture_number)]){
				actived_next_GUI_texture = (GameObject)Instantiate(gestures[current_gesture_number],new Vector3(next_gui_position_x,next_gui_position_y,130),Quaternion.identity);
				actived_next_GUI_texture.transform.localScale += new Vector3(next_gui_size_x,next_gui_size_y,0);
				// The script is looked up by the prefab's name, so each prefab's gesture component
				// must share its name. Disabling it keeps the preview from reacting.
				Behaviour gesture_script = (Behaviour)actived_next_GUI_texture.GetComponent(gestures[current_gesture_number].name);
				gesture_script.enabled = false;
			}
		}
	}
	public void showGesture(int number){
		//次のgestureTimeのスタート
		//時間内にgestureが実行されなければ失敗
		//次のgestureのsetActivの設定
		time_manager_script.GestureActivity(controls[current_control_number]);
		hurdle_type_number = number;
		actived_GUI_texture = (GameObject)Instantiate(gestures[current_gesture_number],new Vector3(now_gui_position_x,now_gui_position_y,130),Quaternion.identity);
		actived_GUI_texture.gameObject.SendMessage("receiveGameObjectName",gameObject.name);
		is_active = true;
		// Deadline checked by FixedUpdate. For example, a limit of 5 at time 12 fails at 17.
		basic_time = Time.fixedTime + controls[current_control_number];
		current_gesture_number += 1;
		if(current_gesture_number < gestures.Length && gestureNumberInControl[current_gesture_number-1] == gestureNumberInControl[current_gesture_number]){
			actived_next_GUI_texture = (GameObject)Instantiate(gestures[current_gesture_number],new Vector3(next_gui_position_x,next_gui_position_y,130),Quaternion.identity);
			//位置と大きさの調整
			//curren_gui_positionはフレーム中央を0として左側がマイナス右側がプラスとなるので
			//++でいいはず
			//サイズは子のプレハブの大きさを1の時の大きさで合わせると算定しやすい
			actived_next_GUI_texture.transform.localScale += new Vector3(next_gui_size_x,next_gui_size_y,0);
			Behaviour gesture_script = (Behaviour)actived_next_GUI_texture.GetComponent(gestures[current_gesture_number].name);
			gesture_script.enabled = false;
		}
			// Start of the control, used for the score in nextGesture.
			start_time = Time.fixedTime;
		time_for_always_success = Time.fixedTime;
	}
	public void restoreSetting(){
		// Rewinds to the first gesture of the current control; it is 0 until a control has been
		// completed.
		current_gesture_number = current_control_first_gesture_number;
	}
	//コントローラーからスクリプトを受け取る
	public void superScript(LastControlCenter script) {
		hurdle_script = script;
	}
	public float currentControlTime() {
		return controls[current_control_number];
	}
}
