/*
 * When an entering Enemy's roll succeeded, gives it the table-success-before action. No speed
 * control is sent here.
 */
using UnityEngine;

[System.Serializable]
public class enemy_hurdle_type3_success : MonoBehaviour {
    public void OnTriggerEnter(Collider collision){
        if(collision.gameObject.tag == "Enemy"){
		     enemy_gesture judgment = (enemy_gesture)collision.gameObject.GetComponent(typeof(enemy_gesture));
		     if(judgment.getEnemySuccess()){
			     collision.gameObject.SendMessage("changeAction",hurdleType._LIKE_TYPE3_TABLE_SUCCESS_BEFORE);
		     }
            
        }
	}
}
