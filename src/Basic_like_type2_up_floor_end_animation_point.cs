/*
 * Messages any object named "character" or "enemy_character" that enters this trigger to take the
 * upfloor-end action with the type-3 upfloor-end speed control.
 */
using UnityEngine;

[System.Serializable]
public class Basic_like_type2_up_floor_end_animation_point : MonoBehaviour {

	public virtual void  OnTriggerEnter ( Collider collision  ){
		if(collision.name.Equals("character")|| collision.name.Equals("enemy_character")){

			collision.collider.SendMessage("changeAction",hurdleType._LIKE_UPFLOOR_END);
			collision.collider.SendMessage("executeAdditionalAction",speedControlState._TYPE3_UPFLOOR_END_SPEED_CONTROL);

		}
	}
}
