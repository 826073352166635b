/*
 * When an Enemy-tagged collider whose enemy_gesture reports success enters this area, its
 * ResponseControllerEnemy receives the obstacle-success action and then the type-1
 * obstacle-success speed control.
 */
using System;

using UnityEngine;

[Serializable]
public class Basic_like_obstacle_enemy_success_animation_area : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider collision) 
    {
        if(collision.gameObject.tag == "Enemy")
        {
            enemy_gesture enemy = (enemy_gesture)collision.gameObject.GetComponent(typeof(enemy_gesture));
            if(enemy.getEnemySuccess())
            {
                // ResponseControllerEnemy is looked up on the same object that triggered the area,
                // so each enemy drives only its own response.
                ResponseControllerEnemy response_controller = (ResponseControllerEnemy)collision.gameObject.GetComponent(typeof(ResponseControllerEnemy));
                response_controller.changeAction(hurdleType._LIKE_OBSTACLE_SUCCESS);
                response_controller.executeAdditionalAction(speedControlState._TYPE1_SUCCESS_OBSTACLE_SPEED_CONTROL);
            }
        }
    }
    
    public virtual void Main() 
    {
    }
}
