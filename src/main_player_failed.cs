/*
 * Arms through allowFailPointResponse. While armed, a Player entering has its action switched to
 * table-fail-before, and SpeedControlPlay goes to this trigger's own object. Any Player exit
 * disarms it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class main_player_failed : MonoBehaviour {
private bool is_allowed;
public virtual void allowFailPointResponse() {
is_allowed = true;
}
public virtual void OnTriggerEnter(Collider collision) {
if (is_allowed && (collision.gameObject.tag == "Player")) {
ResponseController response_controller_script;
response_controller_script = ((ResponseController)(collision.gameObject.GetComponent(typeof(ResponseController))));
response_controller_script.changeAction(hurdleType._LIKE_TYPE3_TABLE_FAIL_BEFORE);
this.gameObject.SendMessage("SpeedControlPlay");
}
}
public virtual void OnTriggerExit(Collider collision) {
if (collision.gameObject.tag == "Player") {
is_allowed = false;
}
}
}
