/*
 * Arms this trigger through allowFailPointResponse; while armed, a Player entering it has its
 * ResponseController switched to the ice-fail action and to the fail ice speed control.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Basic_like_iceground_fail_animation_point : MonoBehaviour {
private bool is_allowed;
public virtual void allowFailPointResponse() {
is_allowed = true;
}
public virtual void OnTriggerEnter(Collider collision) {
if (is_allowed && (collision.gameObject.tag == "Player")) {
ResponseController response_controller_script = (ResponseController)collision.gameObject.GetComponent(typeof(ResponseController));
response_controller_script.changeAction(hurdleType._LIKE_ICE_FAIL);
response_controller_script.executeAdditionalAction(speedControlState._TYPE1_FAIL_ICE_SPEED_CONTROL);
}
}
public virtual void OnTriggerExit(Collider collision) {
if (collision.gameObject.tag == "Player") {
// Any Player exit disarms the trigger, so a later entry responds only after another arming call.
is_allowed = false;
}
}
}
