/*
 * When an Enemy-tagged collider enters after a successful roll, calls its ResponseControllerEnemy
 * directly rather than by message. That component must therefore be on the same object, and it
 * gets the wall-success action and speed control.
 */
using UnityEngine;
[System.Serializable]
public class enemy_hurdle_type1_success : MonoBehaviour {
    public void OnTriggerEnter(Collider collision){
        if(collision.gameObject.tag == "Enemy"){
		     enemy_gesture judgment = (enemy_gesture)collision.gameObject.GetComponent(typeof(enemy_gesture));
		     if(judgment.getEnemySuccess()){
			     ResponseControllerEnemy response_controller = (ResponseControllerEnemy)collision.gameObject.GetComponent(typeof(ResponseControllerEnemy));
			     response_controller.changeAction(hurdleType._LIKE_WALL_SUCCESS);
			     response_controller.executeAdditionalAction(speedControlState._TYPE1_SUCCESS_WALL_SPEED_CONTROL);
		     }
        }
	}
}
