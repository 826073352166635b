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
if(isSuccess)
return 0x1;
return isSuccess?0x1:0x0;
}
public virtual void OnTriggerEnter(Collider col) {
if (((System.Object)(col.name)).Equals("enemy_character")) {
GameObject enemy_managet_game_object;
if (ene_move == null) {
enemy_managet_game_object = GameObject.Find("enemy_character");
ene_move = ((enemy_move)(enemy_managet_game_object.GetComponent(typeof(enemy_move))));
if (character_speed == -1) {
character_speed = ((int)(ene_move.getEnemyCurrentSpeed()));
}
}
ResponseControllerEnemy responsecontrollerenemy_script;
responsecontrollerenemy_script = ((ResponseControllerEnemy)(col.gameObject.GetComponent(typeof(ResponseControllerEnemy))));
responsecontrollerenemy_script.changeAction(hurdle_type);
ene_move.setSpeed(((float)(character_speed)));
this.gameObject.SendMessage("SpeedControlPlay");
}
}
public virtual void OnTriggerExit(Collider col) {
}
}
