/*
 * Trigger zone that halts movement after a successful up-floor attempt. An armed zone stops the
 * player on entry. Separately, it stops the first entering enemy whose gesture reports success.
 * Player exit disarms only the player response, and the enemy response fires at most once per
 * instance.
 */
using System;
using UnityEngine;

[Serializable]
public class Basic_like_type2_up_floor_success_stop_point : MonoBehaviour
{
    bool is_allowed;
    bool enemy_collision;

    public Basic_like_type2_up_floor_success_stop_point()
    {
        // Starts armed; it is cleared after the first successful enemy is stopped, so later
        // enemies or re-entries pass through unaffected.
        enemy_collision = true;
    }

    public virtual void allowSuccessStopPointResponse()
    {
        is_allowed = true;
    }

    public virtual void OnTriggerEnter(Collider collision)
    {
        if (is_allowed && (("Player") == collision.gameObject.tag))
        {
            ResponseController action_script = (ResponseController)collision.gameObject.GetComponent(typeof(ResponseController));
            action_script.executeAdditionalAction(speedControlState._STOP_MOVE);
        }
        else if (("Enemy") == collision.gameObject.tag)
        {
            enemy_gesture enemy_script = (enemy_gesture)collision.gameObject.GetComponent(typeof(enemy_gesture));
            if (enemy_collision && enemy_script.getEnemySuccess())
            {
                enemy_collision = false;
                ResponseControllerEnemy action_enemy_script = (ResponseControllerEnemy)collision.gameObject.GetComponent(typeof(ResponseControllerEnemy));
                action_enemy_script.executeAdditionalAction(speedControlState._STOP_MOVE);
            }

        }

    }

    public virtual void OnTriggerExit(Collider collision)
    {
        if (("Player") == collision.gameObject.tag)
        {
            is_allowed = false;
        }

    }
}
