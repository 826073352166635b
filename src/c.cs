using UnityEngine;

[System.Serializable]
public class c : MonoBehaviour {

	public virtual void  OnTriggerEnter ( Collider collision  ){
		if(collision.gameObject.tag == "Enemy"){
			
			enemy_gesture this_stuff          = (enemy_gesture) collision.gameObject.GetComponent(typeof(enemy_gesture));
			
			if(this_stuff.getEnemySuccess()){
				ResponseControllerEnemy message   = (ResponseControllerEnemy) collision.gameObject.GetComponent(typeof(ResponseControllerEnemy));
				message.changeAction(hurdleType._LIKE_UPFLOOR_END);
				message.executeAdditionalAction(speedControlState._TYPE3_UPFLOOR_END_SPEED_CONTROL);
			}


		}
	}
}
