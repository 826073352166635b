/*
 * On contact with the object named enemy_character, switches its ResponseControllerEnemy to
 * hurdle_type, sets its speed and sends SpeedControlPlay to this object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class type3_enemy : MonoBehaviour {
public int character_speed;
public hurdleType hurdle_type;
public bool isSuccess;
private enemy_move ene_move;
public virtual void Start() {
}
public virtual int getSuccess() {
return isSuccess?1:0;
}
public virtual void OnTriggerEnter(Collider col) {
if (col.name.Equals("enemy_character")) {
if (ene_move == null) {
ene_move = ((enemy_move)(GameObject.Find("enemy_character").GetComponent(typeof(enemy_move))));
// A value of -1 means the enemy's speed at first contact is used, truncated, so 6.7 gives 6. That
// value is then kept for later entries.
if (character_speed == -1) {
character_speed = ((int)(ene_move.getEnemyCurrentSpeed()));
}
}
((ResponseControllerEnemy)(col.gameObject.GetComponent(typeof(ResponseControllerEnemy)))).changeAction(hurdle_type);
ene_move.setSpeed(character_speed);
this.gameObject.SendMessage("SpeedControlPlay");
}
}
public virtual void OnTriggerExit(Collider col) {
}
}
