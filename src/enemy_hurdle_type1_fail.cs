/*
 * When an Enemy-tagged collider enters and its last gesture roll failed, sends that object the
 * wall-fail action and the wall-fail speed control.
 */
using UnityEngine;
[System.Serializable]
public class enemy_hurdle_type1_fail : MonoBehaviour {
    public void OnTriggerEnter(Collider collision){
        if(collision.gameObject.tag == "Enemy"){
		    enemy_gesture judgment = (enemy_gesture)collision.gameObject.GetComponent(typeof(enemy_gesture));
		    if(!judgment.getEnemySuccess()){
			    collision.collider.SendMessage("changeAction",hurdleType._LIKE_WALL_FAIL);
			    collision.collider.SendMessage("executeAdditionalAction",speedControlState._TYPE1_FAIL_WALL_SPEED_CONTROL);
		    }

        }
	}
}
