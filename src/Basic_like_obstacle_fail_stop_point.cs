/*
 * Halts movement at this trigger with _STOP_MOVE. A Player is stopped only after
 * allowFailStopPointResponse has armed the trigger, while an Enemy is stopped whenever its
 * enemy_gesture reports no success.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Basic_like_obstacle_fail_stop_point : MonoBehaviour {
private bool is_allowed;
public virtual void allowFailStopPointResponse() {
is_allowed = true;
}
public virtual void OnTriggerEnter(Collider collision) {
if (is_allowed && (collision.gameObject.tag == "Player")) {
ResponseController response_controller_script;
response_controller_script = ((ResponseController)(collision.gameObject.GetComponent(typeof(ResponseController))));
response_controller_script.executeAdditionalAction(speedControlState._STOP_MOVE);
} else {
// An unarmed Player also falls through to this branch, but only the Enemy tag acts here, and that
// check does not depend on is_allowed.
if (collision.gameObject.tag == "Enemy") {
enemy_gesture enemy_gesture_script;
enemy_gesture_script = ((enemy_gesture)(collision.gameObject.GetComponent(typeof(enemy_gesture))));
if (!enemy_gesture_script.getEnemySuccess()) {
ResponseControllerEnemy responsecontrollerenemy_script;
responsecontrollerenemy_script = ((ResponseControllerEnemy)(collision.gameObject.GetComponent(typeof(ResponseControllerEnemy))));
responsecontrollerenemy_script.executeAdditionalAction(speedControlState._STOP_MOVE);
}
}
}
}
public virtual void OnTriggerExit(Collider collision) {
// Only a Player exit disarms the trigger; an Enemy leaving changes nothing.
if (collision.gameObject.tag == "Player") {
is_allowed = false;
}
}
}
