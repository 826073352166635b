/*
 * Opens the item inventory when this object is clicked, and undoes the speed state after an item
 * is used. Each FixedUpdate raycasts a held left button against this object's collider name. If
 * the box is waiting and the inventory is closed, it opens the inventory, enables item gestures
 * and sends the inventory-activity state to both characters; if the box is mid-action, it sends it
 * back. Clicks count only while state_activity, recomputed at the end of each step, is true.
 */
using UnityEngine;
using System;

/// <summary>
/// アイテムを選択するスクリプト
/// キャラクターとアイテムを持つオブジェクトを見て
/// インベントリーを現すかを決める
/// </summary>

[Serializable]
public class select_item :MonoBehaviour {

	public move_action_script item_box ;
	public gesture_manager gesture_script ;
	public use_item_gesture item_gesture_script ;
	public item_running_time item_use_script = null;


	private GameObject enemy_character_object;
	private GameObject character_object ;
		
	private manager_effect effect_manager_script ;
	
	
	private ResponseController character_script ;
	private ResponseControllerEnemy character_enemy_script ;
	private CharacterActionManager  character_script_state;

	/// <summary>
	/// True while the inventory is open; inventoryActivity sets it and timeActivity clears it, so a
	/// held click does not reopen the inventory.
	/// </summary>
	private bool activity ;
	
	private bool state_activity;
	/// <summary>
	/// Set only by a click, so timeActivity reverses the speed state only for an inventory opened
	/// that way, not for one opened through inventoryActivity alone.
	/// </summary>
	private bool item_click ;
	
	public select_item(){
		state_activity = true;
	}
	
	public void Start () {
		
		GameObject effect_manager = GameObject.Find ("effect_manager");
		effect_manager_script = (manager_effect)effect_manager.GetComponent(typeof(manager_effect));
		
		character_object =  GameObject.Find("character");
		enemy_character_object = GameObject.Find("enemy_character");
		
		character_script = (ResponseController)character_object.GetComponent(typeof(ResponseController));
		character_script_state = (CharacterActionManager)character_object.GetComponent(typeof(CharacterActionManager));
		
		character_enemy_script = (ResponseControllerEnemy)enemy_character_object.GetComponent(typeof(ResponseControllerEnemy ));
	}
	// 今このオブジェクトがクリック(タッチ）されたかどうか　オブジェクトにこのスクリプトをapplyして利用
	public void FixedUpdate () {
		
		if(state_activity && Input.GetMouseButton(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			
			// A hit within 27 units counts when the collider's name equals this object's name, so
			// another object with the same name also matches.
			if (Physics.Raycast(ray, out hit, 27) && hit.collider.name == gameObject.name)
			{
				// 自分がクリックされたら
				
				// 一度表示されたらまた表示されない
				if(!activity && item_box.getState() == (int)actionState.WAIT_ACTION ){ // same state
				
					inventoryActivity();
					
					// アイテム選択時TIMEを止める
					item_click = true;
					item_gesture_script.setEnable(true);
					// ゲームスピードコントロール　選択時スピードコントローラーを作動
					character_enemy_script.executeAdditionalAction(speedControlState._ITEM_INVENTORY_ACTIVITY );
					character_script.executeAdditionalAction(speedControlState._ITEM_INVENTORY_ACTIVITY);
				
				}else if(item_box.getState() == (int)actionState.MIDDLE_ACTION){ // return nomal state not using item state
				   
					// 最初の動作に戻る
					item_box.lastActionChange();
				}
				
			}
			
		}
		// 自分が隠した場合、状態変更
		if(character_script_state.getState() == (int)StateType.STATE_RUN &&
		   !gesture_script.gestureActivity() &&
		   !item_use_script.ItemUseJudgment()){
			
			state_activity = true;
		}else{
			state_activity = false;
		}
	}
	
	// invenporyに隠れているものを現す
	public void inventoryActivity(){
		// This guard stops ActivityMove from running again while the inventory is already open.
		if(!activity){
			item_box.ActivityMove();
			activity = true;
		}
	}
	
	// call action and create reset method 
	public void timeActivity(){
		
		// item used reset
		activity = false;
		
		
		// アイテム使用後ハードルにもどるため、ハードルのエフェクトを起動する
		effect_manager_script.ItemEffectActivity();
		
		//全てのアイテムのジェスチャー作動中止
		item_gesture_script.setEnable(false);
		
		if(item_click == true){
		
			item_click = false;
			// ゲームスピードコントロール　選択取解除、スピードコントローラーを解除す
			character_enemy_script.executeAdditionalAction(speedControlState._ITEM_INVENTORY_DISABLED);
			character_script.executeAdditionalAction(speedControlState._ITEM_INVENTORY_DISABLED);
		}
	}
	
	// check this script actvity
	public bool getState(){
		return activity ;
	}
	
}
