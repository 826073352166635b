/*
 * Arms this trigger through allowSuccessPointResponse; while armed, a Player entering it has its
 * ResponseController switched to the ice-success action and to the success ice speed control.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Basic_like_iceground_success_animation_point : MonoBehaviour {
private bool is_allowed;
public virtual void allowSuccessPointResponse() {
is_allowed = true;
}
public virtual void OnTriggerEnter(Collider collision) {
if (is_allowed && (collision.gameObject.tag == "Player")) {
ResponseController response_controller_script = (ResponseController)collision.gameObject.GetComponent(typeof(ResponseController));
response_controller_script.changeAction(hurdleType._LIKE_ICE_SUCCESS);
response_controller_script.executeAdditionalAction(speedControlState._TYPE1_SUCCESS_ICE_SPEED_CONTROL);
}
}
public virtual void OnTriggerExit(Collider collision) {
if (collision.gameObject.tag == "Player") {
// Any Player exit disarms the trigger, so a later entry responds only after another arming call.
is_allowed = false;
}
}
}
