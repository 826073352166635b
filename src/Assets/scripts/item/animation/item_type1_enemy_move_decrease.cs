/*
 * Acts as a pickup point for the enemy slow-down item. It is inert until allowSuccessPointResponse
 * sets is_allowed. Once armed, a Player entering the trigger gets the item-success action, and the
 * move-decrease item number is handed to the inventory texture. Leaving while armed disarms the
 * point and sends Delete up the hierarchy.
 */
using UnityEngine;
using System;

[Serializable]
public class item_type1_enemy_move_decrease :MonoBehaviour {
	private bool is_allowed;
	private select_item inventory_script ;
	private item_inventory_texture inventory_texture_script ;
	
	public item_type1_enemy_move_decrease(){
	}
	
	/// <summary>
	/// Both objects are looked up by scene name; if either is missing, Find returns null and the
	/// following GetComponent call throws.
	/// </summary>
	public void Start () {
		
		GameObject found_object = GameObject.Find("item_inventory_select");
		inventory_script = (select_item)found_object.GetComponent(typeof(select_item));
		
		found_object = GameObject.Find("texture");
		inventory_texture_script = (item_inventory_texture)found_object.GetComponent(typeof(item_inventory_texture));
		
	}
	
	/// <summary>
	/// ハードルの範囲を決めているが、タッチ挿入無しの場合、エラーが起こる
	/// floor１のみ挿入されたし
	/// 
	/// </summary>
	
	public void allowSuccessPointResponse(){
		is_allowed = true ;
	}
	
	public void OnTriggerEnter(Collider collision) {
		if(is_allowed){
			if(collision.gameObject.tag == "Player"){
				ResponseController collisionObjectScript = (ResponseController)collision.gameObject.GetComponent(typeof(ResponseController));
				// アイテムが作動すると、事故状態に以降する
				collisionObjectScript.changeAction(hurdleType._ITEM_SUCCESS_);
				
				// floor acctive
				inventory_texture_script.settingItem((int)itemNumber.TYPE1_ENEMY_MOVE_DECREASE);
			}
		}
		
	}
	
	/// <summary>
	///タッチするとき別の状態に移って、タッチした状態を伝える
	/// </summary>
	
	public void OnTriggerExit(Collider collision) {
		
		if(collision.gameObject.tag == "Player" && is_allowed){
			is_allowed = false;
			gameObject.SendMessageUpwards("Delete");
		}
	}
}
