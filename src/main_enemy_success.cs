/*
 * When an Enemy whose enemy_gesture reports success enters this trigger, its
 * ResponseControllerEnemy is switched to the table-success-before action, and SpeedControlPlay is
 * sent to this trigger's own object, not to the enemy.
 */
using UnityEngine;

[System.Serializable]
public class main_enemy_success : MonoBehaviour {
public virtual void OnTriggerEnter(Collider collision) {
if (collision.gameObject.tag == "Enemy") {
enemy_gesture enemy_gesture_script;
enemy_gesture_script = ((enemy_gesture)(collision.gameObject.GetComponent(typeof(enemy_gesture))));
if (enemy_gesture_script.getEnemySuccess()) {
ResponseControllerEnemy responsecontrollerenemy_script;
responsecontrollerenemy_script = ((ResponseControllerEnemy)(collision.gameObject.GetComponent(typeof(ResponseControllerEnemy))));
responsecontrollerenemy_script.changeAction(hurdleType._LIKE_TYPE3_TABLE_SUCCESS_BEFORE);
this.gameObject.SendMessage("SpeedControlPlay");
}
}
}
}
