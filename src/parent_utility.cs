/*
 * Hands a child BulletTimeAllocator the type3_player and type3_enemy components found under this
 * object, and turns the whole hierarchy off on request.
 */
using System;
using UnityEngine;

[System.Serializable]
public class parent_utility : MonoBehaviour {
public virtual void getBrother(BulletTimeAllocator allocator) {
Component[] sons = null;
type3_player[] setted_player_sons;
type3_enemy[] setted_enemy_sons;
int child_index;
sons = this.GetComponentsInChildren(typeof(type3_player));
setted_player_sons = new type3_player[sons.Length];
allocator.ani_player = new type3_player[sons.Length];
for (child_index = 0; child_index < sons.Length; child_index++) {
setted_player_sons[child_index] = ((type3_player)(sons[child_index]));
// Each component fills the slot its getSuccess returns, not its place in the search order. Two
// components with the same value leave only the later one there.
allocator.ani_player[setted_player_sons[child_index].getSuccess()] = setted_player_sons[child_index];
}
sons = this.GetComponentsInChildren(typeof(type3_enemy));
setted_enemy_sons = new type3_enemy[sons.Length];
allocator.ani_enemy = new type3_enemy[sons.Length];
for (child_index = 0; child_index < sons.Length; child_index++) {
setted_enemy_sons[child_index] = ((type3_enemy)(sons[child_index]));
allocator.ani_enemy[setted_enemy_sons[child_index].getSuccess()] = setted_enemy_sons[child_index];
}
}
public virtual void turnOff() {
// Deactivates this object and all of its children.
this.gameObject.SetActiveRecursively(false);
}
}
