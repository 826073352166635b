/*
 * Handles enemies that succeed: for an object tagged "Enemy" whose enemy_gesture reports success,
 * its ResponseControllerEnemy gets the upfloor-end action and type-3 speed control, while enemies
 * that failed pass through unchanged.
 */
using UnityEngine;

[System.Serializable]
public class c : MonoBehaviour {

	public virtual void  OnTriggerEnter ( Collider collision  ){
		if(collision.gameObject.tag == "Enemy"){
			
			enemy_gesture enemy_gesture_script          = (enemy_gesture) collision.gameObject.GetComponent(typeof(enemy_gesture));
			
			if(enemy_gesture_script.getEnemySuccess()){
				ResponseControllerEnemy response_controller   = (ResponseControllerEnemy) collision.gameObject.GetComponent(typeof(ResponseControllerEnemy));
				response_controller.changeAction(hurdleType._LIKE_UPFLOOR_END);
				response_controller.executeAdditionalAction(speedControlState._TYPE3_UPFLOOR_END_SPEED_CONTROL);
			}


		}
	}
}
