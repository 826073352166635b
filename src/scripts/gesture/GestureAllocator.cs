/*
 * Runs the touch-gesture judgment for one hurdle and reports the outcome to a HurdleCenter.
 * gestureNumberInControl groups gestures into controls. Within a control, the current gesture is
 * shown and the next one is previewed, scaled up, with its script disabled. showGesture starts a
 * control, gesture scripts call nextGesture through SendMessage when they recognise a stroke, and
 * FixedUpdate ends a control when its time runs out. superScript must set the HurdleCenter before
 * any outcome is reported.
 */
using UnityEngine;

[System.Serializable]
public class GestureAllocator : MonoBehaviour {
	
	/// <summary>
	/// Auto-success flag for each control, indexed by current_control_number; while it is set,
	/// FixedUpdate completes one gesture on its own every always_success_time seconds.
	/// </summary>
	public bool[] always_success;
	
	
	public float always_success_time = 0.5f;
	/// <summary>
	/// Judgment window in seconds for each control; showGesture sets judgment_end_time to the
	/// current fixed time plus this value.
	/// </summary>
	public float[] controls;
	public GameObject[] gestures;
	/// <summary>
	/// Control group id for each entry of gestures, read side by side with it; a change of id
	/// between neighbours marks where one control ends. Example: {0,0,1} makes the first two
	/// gestures one control and the third another.
	/// </summary>
	public int[] gestureNumberInControl;
	/// <summary>
	/// Points for each control; a full success saves the entry for the control that is current at
	/// that moment.
	/// </summary>
	public float[] base_controls_point;
	
	
	private float next_gui_size_x;
	private float next_gui_size_y;
	private float  next_gui_position_x;
	private float  next_gui_position_y;
	private float  now_gui_position_x;
	private float  now_gui_position_y;
	
	private GameObject actived_GUI_texture;
	private GameObject actived_next_GUI_texture;
	private float judgment_end_time;
	
	private int current_control_number;
	private int current_gesture_number;
	private bool is_active;
	
	private int hurdle_type_number;
	private float start_time;
	
	private float time_for_always_success;
	
	
	/// <summary>
	/// Counts the controls for which GestureActivity has already been called, so showGesture calls
	/// it only once per control.
	/// </summary>
	private int current_control_number_count;
	private manager_effect gesture_effect;
	private game_sound_effect gesture_effect_sound;
	private gesture_manager time_manager_script;
	
	public bool gesture_active_random = true;
	
	private HurdleCenter hurdle_script;
	
	private GameObject gesture_array;
	
	
	/// <summary>
	/// Set on timeout so that a late nextGesture stops right after its effect and sound;
	/// showGesture clears it.
	/// </summary>
	private bool flag_fail;
	
	
	void  Start (){
		//アレイ配置にしてハードルのアイテムが上手く見えないのを目的
		gesture_array  = GameObject.Find("/UI/gesture_array");

		// Adding the instance ID makes the name unique, so gesture scripts can find this exact
		// object with GameObject.Find in receiveGameObjectName.
		gameObject.name += "_" + this.GetInstanceID();
		
		GameObject gesture_manager_obj = GameObject.Find("gesture_manager");
		GestureAllocator me  = (GestureAllocator )gameObject.GetComponent(typeof(GestureAllocator));
			
		//ランダム設定時のやり方
		if(gesture_active_random){
			gesture_random  random_script = (gesture_random )gesture_manager_obj.GetComponent(typeof(gesture_random ));
	
			for(int i=0; i < this.gestures.Length ; i++) {
		    	// Replaces every prefab set in the inspector with a random one;
		    	// gestureNumberInControl stays as set, so the grouping does not change.
		    	this.gestures[i] = random_script.randomGesture();
		  	}
		}//if
		
		//管理スクリプトから移動量とポイントを計算してもらう
  		time_manager_script = (gesture_manager)gesture_manager_obj.GetComponent(typeof(gesture_manager));
  		time_manager_script.getCurrentGesturePosition(me);
  		time_manager_script.getNextPosition(me);
  		time_manager_script.getNextGesturSize(me);

		//親ハードルコントローラーに情報を送信する
		gameObject.SendMessageUpwards("getScript" ,me);
  		
  		//効果音エフェクトを探す
  		GameObject sound_manager_object = GameObject.Find("sound_manager");
  		gesture_effect_sound = (game_sound_effect)sound_manager_object.GetComponent(typeof(game_sound_effect));
  		
  		//エフェクトを探す
  		GameObject effect_manager_object = GameObject.Find("effect_manager");
		gesture_effect = (manager_effect)effect_manager_object.GetComponent(typeof(manager_effect));

	}
	
	
	/// <summary>
	/// setPoint and alsu only change index 0, the first control.
	/// </summary>
	public void  setPoint ( int point_  ){
		base_controls_point[0] = point_;
	}
	
	public void alsu(bool ok){
		always_success[0] = ok;
	}
	
	public void  setCurrentPosition ( gesturePosition position_  ){
  		now_gui_position_x = position_.x;
  		now_gui_position_y = position_.y;
	}
	
	public void  setNextPosition ( gesturePosition position_  ){
  		next_gui_position_x = position_.x;
  		next_gui_position_y = position_.y;
	}
	
	public void  setNextSize ( gestureSize size_  ){
  		next_gui_size_x = size_.x;
  		next_gui_size_y = size_.y;
	}
	
	/// <summary>
	/// Returns true when index gesture_number starts a new control, meaning its id differs from the
	/// entry before it; 0 or below returns false. With ids {0,0,1}, 1 gives false and 2 gives true.
	/// In nextGesture the index is the next gesture to show, so true means the current control has
	/// just been finished.
	/// </summary>
	public bool  checkLastGestureAtCurrentControl ( int gesture_number  ){
		bool success = false;

		if(gesture_number <= 0)
			return success;
		//二番目以上か
		//制御番号の変化を見る
		if(gestureNumberInControl[gesture_number] != gestureNumberInControl[gesture_number-1])
			success = true;
			
		
		
		return success;
	}
	
	public void  gestureSuccessActivity (){

		for(int i=0; i < this.always_success.Length ; i++) {
			this.always_success[i] = true;
		}
	}
	
	/// <summary>
	/// While judging, each fixed step first allows an auto-advance, then checks for timeout. On
	/// timeout it destroys the shown gestures, sets flag_fail and moves to the next control.
	/// </summary>
	void  FixedUpdate (){
		//判定を開始
		if(is_active == true){
			
			//一定時間フリックをやらせない設定
			if(always_success[current_control_number]==true){
				if((time_for_always_success + always_success_time) < Time.fixedTime){
					nextGesture();
				}	
			}
			
			//判定時間内かどうか
			if(is_active && judgment_end_time <= Time.fixedTime){
				
				//判定をfalseにしてGUITextureを消していく
				//ここで判定は失敗なので消す
				Object.DestroyImmediate(actived_GUI_texture);
				flag_fail = true;
				if(null != actived_next_GUI_texture)
					Object.DestroyImmediate(actived_next_GUI_texture);
		
				//制御番号を1つ進める
				current_control_number++;
				
				//ジェスチャ更新する回数を超えてないかどうか
				if(current_control_number < controls.Length){
					
					//ノーマル判定の場合
					if( hurdle_type_number !=  3){
						// Other hurdle types go straight on to the next control; passing 0 also
						// sets hurdle_type_number to 0 for the rest of this hurdle.
						showGesture(0);
					}else if(hurdle_type_number == 3){//リフト判定(3回始まって失敗だから終るよ)
						// A lift hurdle stops at its first missed control, and only a timeout on
						// control 0 (count now 1) reports "fail" here.
						is_active = false;
						
						//一回目の失敗はterble の失敗
						if(1 == current_control_number){
							hurdle_script.choiceHurdle("fail");
						}
						
						time_manager_script.GestureDisable();
					}
					
				}else{//判定全て失敗の判定
					//リフトの３回すべて失敗した場にかかるの判定
					if(hurdle_type_number == 3){
						// With two controls, a lift that passed control 0 and then timed out on
						// control 1 arrives here with a count of 2 and reports "failAfter"; any
						// other count reports nothing.
						if(2 == current_control_number){
							hurdle_script.choiceHurdle("failAfter");
						}
					}else{
						//一回かげの失敗判定
						hurdle_script.choiceHurdle("fail");
					}
					time_manager_script.GestureDisable();
					is_active = false;
				}//if;
			}//if;

		}//if;
	}
	
	//判定を表示
	public void getGestureTime(GameObject receiving_object){
		// Once current_control_number has run past the end, it falls back to the last control:
		// with three controls and a count of 3, it sends controls[2].
		int control_index = current_control_number;
		
		//判定番号が超えた場合は修正する
		if(current_control_number >= controls.Length)
			control_index = current_control_number-1;
			
		receiving_object.SendMessage("setGestureTime",controls[control_index]);
	}
	
	//次のジェスチャに進む
	public void nextGesture(){
		
		//エフェクトを呼んで
		gesture_effect.ActivityEffect();
		// The effect and sound play even after a failure, because the flag_fail check comes after
		// them.
		gesture_effect_sound.gestureSuccessSound();
		//消しておく
		Object.DestroyImmediate(actived_GUI_texture);
		if(null != actived_next_GUI_texture){
			Object.DestroyImmediate(actived_next_GUI_texture);
			//判定が終わっていた場合は、すでに判定失敗モーションに来ているので
		}
		//判定が失敗しているか判断する
		if(flag_fail == true){
			return;
		}
				
		
		//ここで判定は成功なので、終わった場合の判定を探す
		//つまりこれ以上判定が存在しなかった場合
		if(current_gesture_number >= gestures.Length){

			//ポイントは成功時に保存しておく
			hurdle_script.pointSave(base_controls_point[current_control_number]);

			// Reached when the last gesture is done: the control's points are saved, judging
			// stops, and a lift reports "successAfter" instead of "success".
			is_active = false;

			//ポイント化成功の判定では上と下と判定されるために分ける
			if(hurdle_type_number != 3)
				hurdle_script.choiceHurdle("success");
			else
				hurdle_script.choiceHurdle("successAfter");
			
			time_manager_script.GestureDisable();
			
		}else{
			
			//表示されているジェスチャが最後なら
			if(checkLastGestureAtCurrentControl(current_gesture_number) == true){
				
				//リフトだった場合は成功目標で終了,制御番号を増やす
				if(3 == hurdle_type_number){
					// A lift counts each finished control as its own success: it reports it, moves
					// on to the next control and stops judging until showGesture runs again.
					hurdle_script.choiceHurdle("success");


					current_control_number++;
					is_active = false;
					time_manager_script.GestureDisable();
					return;
					
				}else{
					// Other types tell gesture_manager the control ended but carry on, showing the
					// next gesture below with judgment_end_time and current_control_number
					// unchanged.
					time_manager_script.GestureDisable();
				}
				
			}
			
			//連打判定後の効果音での判定
			time_for_always_success = Time.fixedTime;
			//一個効果音をならす
			time_manager_script.NextGesutreEffect();
			
			
			//現在のGUIジェスチャを表示
			actived_GUI_texture = (GameObject)Object.Instantiate(gestures[current_gesture_number], 
			new Vector3(now_gui_position_x,now_gui_position_y,130), Quaternion.identity);
			actived_GUI_texture.transform.parent = gesture_array.transform;
			 
  			actived_GUI_texture.SendMessage("receiveGameObjectName",gameObject.name);
  					
  			//ジェスチャが増えた
			current_gesture_number++;
			
			//次のGUIジェスチャを先行表示しておく
			if((current_gesture_number < gestures.Length)
			&&(gestureNumberInControl[current_gesture_number-1] == gestureNumberInControl[current_gesture_number])){
				
	
				actived_next_GUI_texture = (GameObject)Object.Instantiate(gestures[current_gesture_number], 
				new Vector3(next_gui_position_x,next_gui_position_y,130), Quaternion.identity);
				actived_next_GUI_texture.transform.parent = gesture_array.transform;
				 
				
				actived_next_GUI_texture.transform.localScale += new Vector3(next_gui_size_x,next_gui_size_y,0);
  		
  				// Finds the gesture script by the prefab's name, so each prefab needs a Behaviour
  				// whose type name equals the prefab name; disabling it keeps the preview from
  				// reacting to touches.
  				Behaviour script =(Behaviour )actived_next_GUI_texture.GetComponent(gestures[current_gesture_number].name);
  				script.enabled = false;
			
			}//if
			
		}//if
		
	}

	public void showGesture(int hurdle_type){
		//イニシャライズ判定
		if(current_control_number_count == current_control_number){
			// Both counters start at 0, so the first call fires and the count becomes 1; a second
			// showGesture for control 0 then skips this.
			time_manager_script.GestureActivity(controls[current_control_number]);
			current_control_number_count++;
		}
		
		//ハードル種別をいれた
		hurdle_type_number = hurdle_type;
		
		//判定時間を起こしはじき
		actived_GUI_texture = (GameObject)Object.Instantiate(gestures[current_gesture_number], 
		new Vector3(now_gui_position_x,now_gui_position_y,130), Quaternion.identity);
		actived_GUI_texture.transform.parent = gesture_array.transform;
		 
		
  		//判定開始スタート
  		actived_GUI_texture.SendMessage("receiveGameObjectName",gameObject.name);
  		
  		//判定を開始する
		is_active = true;
		flag_fail = false;
		
		// The window is measured in scaled fixed time, so bullet time lengthens it in real
		// seconds.
		judgment_end_time = Time.fixedTime + controls[current_control_number];
  							
  		//判定番号を増やす
		current_gesture_number++;


		//同じ制御番号のジェスチャが続くか
		if((current_gesture_number < gestures.Length)
			&&(gestureNumberInControl[current_gesture_number-1] == gestureNumberInControl[current_gesture_number])){
				
			//二つ目のジェスチャを表示する
			actived_next_GUI_texture = (GameObject)Object.Instantiate(gestures[current_gesture_number], 
			new Vector3(next_gui_position_x,next_gui_position_y,130), Quaternion.identity);
			actived_next_GUI_texture.transform.parent = gesture_array.transform;
			 
				
			actived_next_GUI_texture.transform.localScale += new Vector3(next_gui_size_x,next_gui_size_y,0);
  		
  			Behaviour script = (Behaviour)actived_next_GUI_texture.GetComponent(gestures[current_gesture_number].name);
  			script.enabled = false;
		
		}//if
		
		
		
		//判定を開始時間をセットする
		start_time = Time.fixedTime;
		
		time_for_always_success = Time.fixedTime;

			
	}
	
	/// <summary>
	/// Sets the control counters back to 0 and moves the gesture index back by one, so the next
	/// showGesture shows the last gesture again instead of the one after it.
	/// </summary>
	public void restoreSetting(){
		current_control_number_count = 0;
		current_control_number = 0;
		current_gesture_number--;
	}
	
	public void superScript(HurdleCenter script){
		hurdle_script = script;
		
	}
	
	
	public float currentControlTime(){
		// Unlike getGestureTime, this does not fall back to the last control, so it throws once
		// current_control_number passes the end.
		return this.controls[current_control_number];
	}
	
}
