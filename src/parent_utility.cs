using System;
using UnityEngine;

[System.Serializable]
public class parent_utility : MonoBehaviour {
public virtual void getBrother(BulletTimeAllocator obj) {
Component[] sons = null;
type3_player[] setted_player_sons;
type3_enemy[] setted_enemy_sons;
int player_index;
sons = this.GetComponentsInChildren(typeof(type3_player));
setted_player_sons = new type3_player[sons.Length];
obj.ani_player = new type3_player[sons.Length];
for (player_index = 0; player_index < sons.Length; player_index++) {
setted_player_sons[player_index] = ((type3_player)(sons[player_index]));
obj.ani_player[setted_player_sons[player_index].getSuccess()] = setted_player_sons[player_index];
}
sons = this.GetComponentsInChildren(typeof(type3_enemy));
setted_enemy_sons = new type3_enemy[sons.Length];
obj.ani_enemy = new type3_enemy[sons.Length];
for (player_index = 0; player_index < sons.Length; player_index++) {
setted_enemy_sons[player_index] = ((type3_enemy)(sons[player_index]));
obj.ani_enemy[setted_enemy_sons[player_index].getSuccess()] = setted_enemy_sons[player_index];
}
}
public virtual void turnOff() {
this.gameObject.SetActiveRecursively(false);
}
}
