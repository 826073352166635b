/*
 * Turns hurdle results and speed-control requests into character and scenery actions. changeAction
 * maps each hurdleType result to a handler, stores it in a delegate and runs it at once. Each
 * handler then sends a fixed action name string to the CharacterActionManager on the same
 * GameObject. executeAdditionalAction handles speedControlState values by changing the
 * BackgroundManager's scroll speed, the global Time.timeScale, or both, and often passes the same
 * state on to CharacterActionManager. Start must run before either entry point, because both
 * references it fills are used without checks.
 */
using UnityEngine;

[System.Serializable]
public class ResponseController : MonoBehaviour {
	
	/// <summary>
	/// Parameterless signature shared by every action handler, so changeAction can store whichever
	/// one it picks.
	/// </summary>
	public delegate void SActionDelegate();
	
	/// <summary>
	/// Prefab cloned by SuccessHurdleEffect; Instantiate gets only the prefab, so each clone keeps
	/// the prefab's own position and rotation.
	/// </summary>
	public GameObject gestue_success;
	/// <summary>
	/// Prefab cloned by FailHurdleEffect, in the same way as gestue_success.
	/// </summary>
	public GameObject gestue_fail;
	/// <summary>
	/// Scrolling background controller found by name in Start; executeAdditionalAction uses it to
	/// stop, restore or set the scroll speed.
	/// </summary>
	private 	BackgroundManager move_script;
	/// <summary>
	/// Last selected handler. It keeps its value between calls, so a hurdleType that matches no
	/// branch in changeAction re-runs the handler chosen before, or the no-op dummy_function if
	/// none was chosen yet.
	/// </summary>
	private 	SActionDelegate running_action_function;
	/// <summary>
	/// CharacterActionManager on this same GameObject, which receives every action name string and
	/// every forwarded speedControlState.
	/// </summary>
	private  	CharacterActionManager script_sendMessage;
	/// <summary>
	/// Scroll speed used when entering any TYPE1, TYPE2 or TYPE3 speed-control state; _STOP_MOVE
	/// uses 0 instead, and _RESTORE_MOVE leaves the speed to BackgroundManager.restoreSpeed.
	/// </summary>
	private  	float hurdle_speed = 400;
	
	/// <summary>
	/// Points the delegate at a no-op, so running_action_function is never null even if
	/// changeAction falls through every branch on its first call.
	/// </summary>
	public ResponseController(){
		running_action_function = dummy_function;
	}
	
	/// <summary>
	/// Does nothing; it only serves as the first delegate target.
	/// </summary>
	public void dummy_function(){}




	/// <summary>
	/// Caches both collaborators. It needs a scene object named background_manager that holds a
	/// BackgroundManager, and a CharacterActionManager on this GameObject; if either is missing,
	/// the later calls fail with a null reference.
	/// </summary>
	void  Start (){
		//背景_managerオブジェクトを探す
		GameObject find_object = GameObject.Find("background_manager");
		move_script=(BackgroundManager)find_object.GetComponent(typeof(BackgroundManager));
		script_sendMessage = (CharacterActionManager)this.gameObject.GetComponent(typeof(CharacterActionManager ));
	}
	
 	
	/// <summary>
	/// Picks the handler for result_point_type in an if/else chain, then calls it. Example:
	/// _LIKE_WALL_SUCCESS assigns likeWallSuccess, which sends "type5_jump" to
	/// CharacterActionManager.executeAction. The fail and success results of one stage lead to
	/// different action names, such as "type2_cancel" and "type2_jump" for the obstacle stage.
	/// </summary>
	public void  changeAction ( hurdleType result_point_type  ){
			
		//舞妓さんの行動
		if(hurdleType._LIKE_ICE_FAIL == result_point_type) // 飛び出すステージの判定：失敗
			running_action_function = likeIcegroundFail; 
		else if(hurdleType._LIKE_ICE_SUCCESS == result_point_type) // 飛び出すステージの判定：成功
			running_action_function = likeIcegroundSuccess;
		else if(hurdleType._LIKE_WALL_FAIL == result_point_type) // 壁ぎわで足腰を使うステージの判定：失敗
			running_action_function = likeWallFail;
		else if(hurdleType._LIKE_WALL_SUCCESS == result_point_type) // 壁ぎわで足腰を使うステージの判定：成功
			running_action_function = likeWallSuccess;
		else if(hurdleType._LIKE_OBSTACLE_FAIL == result_point_type) // 足腰を使うステージの判定：失敗
			running_action_function = likeObstacleFail;
		else if(hurdleType._LIKE_OBSTACLE_SUCCESS == result_point_type) // 足腰を使うステージの判定：成功
			running_action_function = likeObstacleSuccess;
		else if(hurdleType._LIKE_UPFLOOR_FAIL == result_point_type) // 上に登っていくステージの判定：失敗
			running_action_function = likeUpFloorFail;
		else if(hurdleType._LIKE_UPFLOOR_SUCCESS == result_point_type) // 上に登っていくステージの判定：成功
			running_action_function = likeUpFloorSuccess;
		else if(hurdleType._LIKE_UPFLOOR_END == result_point_type) // 上に登っていくステージの終了：成功
			running_action_function = upFloorEnd;	
		else if(hurdleType._LIKE_UPFLOOR_FAIL_END == result_point_type) // 上に登っていくステージの終了：失敗
			running_action_function = upFloorFailEnd;	
		else if(hurdleType._LIKE_TYPE3_TABLE_FAIL_BEFORE == result_point_type) // ちゃぶ台をひっくり返すステージ１失敗
			running_action_function = likeType3TableFailBefore;
		else if(hurdleType._LIKE_TYPE3_TABLE_SUCCESS_AFTER == result_point_type) // ちゃぶ台をひっくり返すステージ２成功
			running_action_function = likeType3TableSuccessAfter;
		else if(hurdleType._LIKE_TYPE3_TABLE_FAIL_AFTER == result_point_type) // ちゃぶ台をひっくり返すステージ２の失敗
			running_action_function = likeType3TableFailAfter;
		else if(hurdleType._LIKE_TYPE3_TABLE_SUCCESS_BEFORE == result_point_type) // ちゃぶ台をひっくり返すステージ１の成功
			running_action_function = likeType3TableSuccessBefore;
		else if(hurdleType._ITEM_SUCCESS_ == result_point_type) // アイテム使用時の成功
			running_action_function = itemSuccess;
		else if(hurdleType._MISSION_SUCCESS == result_point_type) // ミッションステージの成功
			running_action_function = missionSuccess;
		else if(hurdleType._MISSION_FAIL == result_point_type) // ミッションステージの失敗
			running_action_function = missionFail;
		else if(hurdleType._MISSION_LAST == result_point_type) // ミッションステージの二番目のステージに入る
			running_action_function = missionLastControll;
		else if(hurdleType._MISSION_FIRST_SUCCESS == result_point_type) // ミッションステージの一番目の成功
			running_action_function = missionFirstSuccessControll;
		else if(hurdleType._MISSION_FIRST_FAIL == result_point_type) // ミッションステージの一番目の失敗
			running_action_function = missionFirstFailControll;
		else if(hurdleType._HURDLE_LINE == result_point_type) // ライン判定がちょっとしかできないところに入る瞬間
			running_action_function = hurdleLineControll;
		else if(hurdleType._HURDLE_LINE_END == result_point_type) // ライン判定が終わるところ
			running_action_function = hurdleLineEndControll;
		else if(hurdleType._HOLD_BUTTEN_FAIL == result_point_type) // ホールドボタン失敗
			running_action_function = holdButtonFail;
		else if(hurdleType._HOLD_START == result_point_type) // ホールドステージ開始
			running_action_function = holdOnSetting;
		else if(hurdleType._HOLD_END == result_point_type) // ホールドステージ終了
			running_action_function = holdEndsettig;
		else if(hurdleType._MISSION_LAST_SUCCESS == result_point_type) // ミッションステージの三番目のステージの成功
			running_action_function = missionLastSuccess;
			
		// Sits outside the chain, so it runs once on every call, whichever branch matched, if any.
		running_action_function();
		
	 }
	
	/// <summary>
	/// Applies one speedControlState; a value that matches no branch does nothing. The branches
	/// differ in whether they change the speed only, notify CharacterActionManager only, or do
	/// both, and in which order.
	/// </summary>
	public void executeAdditionalAction(speedControlState action_type )  {
        // 他のアクションを同時に実行する場合「type変数 == speedControlState」を見て実行する
        // --地形の更新のストップ
        if (speedControlState._STOP_MOVE == action_type)
        {
            // Stops the scrolling without telling CharacterActionManager.
            move_script.setSpeed(0);
        }
        // -- 地形更新を開始する
        else if (speedControlState._RESTORE_MOVE == action_type)
        {
            // Resets the character's running action to 0 before the background speed is restored.
            script_sendMessage.runActionChange(0);

            move_script.restoreSpeed();
        }

        // -- アイテム使用画面に入った時
        else if (speedControlState._ITEM_INVENTORY_ACTIVITY == action_type)
        {
            // Opening the item screen freezes the background with stopBackground instead of
            // setting a speed of 0.
            move_script.stopBackground();
            script_sendMessage.itemInventoryActivity();
        }

        // -- アイテム使用画面を出た時
        else if (speedControlState._ITEM_INVENTORY_DISABLED == action_type)
        {
            // Closing the item screen restores the earlier speed first, then tells the character
            // that the inventory is closed.
            move_script.restoreSpeed();
            script_sendMessage.itemInventoryDisabled();
        }

        // -- バレットタイムの実装
        else if (speedControlState._BULLET_TIME_MOVE == action_type)
        {
            // Time.timeScale is global, so at 0.6 all scaled time, including the Time.fixedTime
            // that the gesture timers read, runs at 60 percent of real time until
            // _BULLET_TIME_STOP sets it back.
            Time.timeScale = 0.6f;
            move_script.lastBackGroundHide(false);
        }

        // -- バレットタイムの実装2
        else if (speedControlState._BULLET_TIME_STOP == action_type)
        {
            // Sets the scale straight back to 1, so a single stop undoes any number of earlier
            // bullet-time starts.
            Time.timeScale = 1;
            move_script.lastBackGroundHide(true);
        }
        // -- 壁ぎわで足腰を使うステージに入った時
        else if (speedControlState._TYPE1_FAIL_WALL_SPEED_CONTROL == action_type)
        {
            // Every TYPE speed-control branch follows this pattern: slow the scroll to
            // hurdle_speed (400), then pass the same state unchanged to
            // CharacterActionManager.setAdditionalAction.
            move_script.setSpeed(hurdle_speed);
            script_sendMessage.setAdditionalAction(speedControlState._TYPE1_FAIL_WALL_SPEED_CONTROL);
        }
        // -- 壁ぎわで足腰を使うステージ入った時にバレットタイム実行
        else if (speedControlState._TYPE1_SUCCESS_WALL_SPEED_CONTROL == action_type)
        {
            move_script.setSpeed(hurdle_speed);
            script_sendMessage.setAdditionalAction(speedControlState._TYPE1_SUCCESS_WALL_SPEED_CONTROL);
        }
        // -- 足腰を使うステージに入った時
        else if (speedControlState._TYPE1_FAIL_OBSTACLE_SPEED_CONTROL == action_type)
        {
            move_script.setSpeed(hurdle_speed);
            script_sendMessage.setAdditionalAction(speedControlState._TYPE1_FAIL_OBSTACLE_SPEED_CONTROL);
        }
        // -- 足腰を使うステージ入った時にバレットタイム実行
        else if (speedControlState._TYPE1_SUCCESS_OBSTACLE_SPEED_CONTROL == action_type)
        {
            move_script.setSpeed(hurdle_speed);
            script_sendMessage.setAdditionalAction(speedControlState._TYPE1_SUCCESS_OBSTACLE_SPEED_CONTROL);
        }
        // -- 上に登って行くステージ入った時
        else if (speedControlState._TYPE2_FAIL_UPFLOOR_SPEED_CONTROL == action_type)
        {
            move_script.setSpeed(hurdle_speed);
            script_sendMessage.setAdditionalAction(speedControlState._TYPE2_FAIL_UPFLOOR_SPEED_CONTROL);
        }
        // -- 上に登って行くステージ入った時
        else if (speedControlState._TYPE2_FAIL_UPFLOOR_END_SPEED_CONTROL == action_type)
        {
            move_script.setSpeed(hurdle_speed);
            script_sendMessage.setAdditionalAction(speedControlState._TYPE2_FAIL_UPFLOOR_END_SPEED_CONTROL);
        }
        // -- ハードルのポイント獲得時のエフェクト
        else if (speedControlState._MISSION_SUCCESS_EFFECT_CONTROL == action_type)
        {
            // The two mission states only pass the state on and leave the scroll speed as it is.
            script_sendMessage.setAdditionalAction(speedControlState._MISSION_SUCCESS_EFFECT_CONTROL);
        }
        // -- 氷の上でジャンプするステージに入った時にバレットタイム実行
        else if (speedControlState._TYPE1_SUCCESS_ICE_SPEED_CONTROL == action_type)
        {
            move_script.setSpeed(hurdle_speed);
            script_sendMessage.setAdditionalAction(speedControlState._TYPE1_SUCCESS_ICE_SPEED_CONTROL);
        }
        // -- 氷の上でジャンプするステージに入った時
        else if (speedControlState._TYPE1_FAIL_ICE_SPEED_CONTROL == action_type)
        {
            move_script.setSpeed(hurdle_speed);
            script_sendMessage.setAdditionalAction(speedControlState._TYPE1_FAIL_ICE_SPEED_CONTROL);
        }
        // -- 上への登っていく体のバレットタイム
        else if (speedControlState._TYPE2_SUCCESS_UPFLOOR_SPEED_CONTROL == action_type)
        {
            move_script.setSpeed(hurdle_speed);
            script_sendMessage.setAdditionalAction(speedControlState._TYPE2_SUCCESS_UPFLOOR_SPEED_CONTROL);
        }
        // -- 上への登り終わりのバレットタイム
        else if (speedControlState._TYPE3_UPFLOOR_END_SPEED_CONTROL == action_type)
        {
            move_script.setSpeed(hurdle_speed);
            script_sendMessage.setAdditionalAction(speedControlState._TYPE3_UPFLOOR_END_SPEED_CONTROL);
        }
        // -- ミッション型のポイントエフェクトコントロール
        else if (speedControlState._MISSION_SUCCESS_CONTROL == action_type)
        {
            script_sendMessage.setAdditionalAction(speedControlState._MISSION_SUCCESS_CONTROL);
        }
        // -- 背景の更新を全体的にストップする
        else if (speedControlState._ALL_STOP_MOVE == action_type)
        {
            // Freezes the background without telling the character, unlike
            // _ITEM_INVENTORY_ACTIVITY.
            move_script.stopBackground();
        }
	
	}
	
	//これからジャンプするぞ行動
	public void  likeIcegroundFail (){
		// Called for _LIKE_ICE_FAIL; the ice stage uses the type1 action names.
		script_sendMessage.executeAction("type1_jump_fail");
	}
	
	
	//これからジャンプするぞ行動
	public void  likeIcegroundSuccess (){
		script_sendMessage.executeAction("type1_jump_success");
	}
	
	//これからジャンプするぞ行動
	public void  likeWallFail (){
		// Called for _LIKE_WALL_FAIL; the wall stage uses type5 action names, which the table
		// stages below also use.
		script_sendMessage.executeAction("type5_cancel");
	}
	
	
	//これからジャンプするぞ行動
	public void  likeWallSuccess (){
		script_sendMessage.executeAction("type5_jump");
	}
	
	//これからジャンプするぞ行動
	public void  likeObstacleFail (){
		// Obstacle stage results use the type2 action names.
		script_sendMessage.executeAction("type2_cancel");
	}
	
	
	//これからジャンプするぞ行動
	public void  likeObstacleSuccess (){
		script_sendMessage.executeAction("type2_jump");
	}
	
	
	//これから昇降機に登るぞ行動
	public void  likeUpFloorFail (){
		// Up-floor stage results use the type3 action names.
		script_sendMessage.executeAction("type3_cancel");
	}
	
	
	//これから昇降機に登るぞ行動
	public void  likeUpFloorSuccess (){
		script_sendMessage.executeAction("type3_success");
	}
	
	//上に登る体の終了
	public void  upFloorEnd (){
		// Called for _LIKE_UPFLOOR_END; _LIKE_UPFLOOR_FAIL_END uses the handler below.
		script_sendMessage.executeAction("up_floor_end");
	}
	//上に登る体の終了
	public void  upFloorFailEnd (){
		script_sendMessage.executeAction("up_floor_fail_end");
	}
	
	
	//ちゃぶ台をひっくり返す_失敗ステージ１
	public void  likeType3TableFailBefore (){
		// Table stage results split into before and after: the *_BEFORE results map to
		// "type5_before_..." names and the *_AFTER results to "type5_after_..." names.
		script_sendMessage.executeAction("type5_before_cancel");
	}
	
	//ちゃぶ台をひっくり返す_成功ステージ１
	public void  likeType3TableSuccessBefore (){
		script_sendMessage.executeAction("type5_before_success");
	}
	
	//ちゃぶ台をひっくり返す_成功ステージ２
	public void  likeType3TableSuccessAfter (){
		script_sendMessage.executeAction("type5_after_success");
	}
	
	
	
	//ちゃぶ台をひっくり返す_失敗ステージ２
	public void  likeType3TableFailAfter (){
		script_sendMessage.executeAction("type5_after_fail");
	}
	
	
	
	
	
	//最終的な計算を行って、point.csに送る
	public void  totalPlussPointSendCharacter ( float pluss_point  ){
		// Fetches the point component from this GameObject on every call instead of caching it, so
		// that component must be attached here; point.totalPlussPoint adds the amount to the
		// running total.
		point script = (point)this.gameObject.GetComponent(typeof(point));
  		script.totalPlussPoint(pluss_point);
	}
	
	//点数獲得時に成功エフェクトが開始する
	public void  SuccessHurdleEffect (){
		// Clones the prefab at the prefab's own transform; nothing in this class destroys the
		// clone.
		Instantiate(gestue_success);
	}
	
	//点数獲得時に失敗エフェクトが開始する
	public void  FailHurdleEffect (){
		Instantiate(gestue_fail);
	}
	
	//アイテム成功時
	public void  itemSuccess (){
		// From here to the end of the class, each handler sends an action name that is the same as
		// its own method name.
		script_sendMessage.executeAction("itemSuccess");
	}
	
	
	//ミッションステージ成功時
	public void  missionSuccess (){
		script_sendMessage.executeAction("missionSuccess");
	}
	
	//ミッションステージ失敗時
	public void  missionFail (){
		script_sendMessage.executeAction("missionFail");
	}
	
	//ミッションステージの二番目のステージ
	public void  missionLastControll (){
		// Called for _MISSION_LAST.
		script_sendMessage.executeAction("missionLastControll");
	}
	
	//ミッションステージ一番目の成功モーション
	public void  missionFirstSuccessControll (){
		script_sendMessage.executeAction("missionFirstSuccessControll");
	}
	
	//ミッションステージ一番目の失敗モーション
	public void  missionFirstFailControll (){
		script_sendMessage.executeAction("missionFirstFailControll");
	}
	
	
	//ハードルが短く、正確にできないところを表示するときに実行するモーション
	public void  hurdleLineControll (){
		script_sendMessage.executeAction("hurdleLineControll");
	}
	
	//ハードルが短く、できないルートを通る直前のモーション
	public void  hurdleLineEndControll (){
		script_sendMessage.executeAction("hurdleLineEndControll");
	}
	
	//ホールドボタン失敗時のモーション
	public void  holdButtonFail (){
		script_sendMessage.executeAction("holdButtonFail");
	}
	
	//ホールドステージに入った時の実行モーション
	public void  holdOnSetting (){
		script_sendMessage.executeAction("holdOnSetting");
	}
	
	//ホールドステージの終了時に実行
	public void  holdEndsettig (){
		script_sendMessage.executeAction("holdEndsettig");
	}
	
	
	//ミッションステージの三番目ステージの成功時
	public void  missionLastSuccess (){
		// Called for _MISSION_LAST_SUCCESS, the last branch of the changeAction chain.
		script_sendMessage.executeAction("missionLastSuccess");
	}
}
