/*
 * Ends the run when an object tagged hold_texture collides with this one. The first such hit plays
 * the hold game-over sound and puts both the player and the enemy into the hold-fail action with
 * movement stopped. It then waits one second and sends gameOver to effect_manager. Every hit,
 * first or not, also freezes the colliding rigidbody.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class coll_end_hold : MonoBehaviour
{
    bool is_allowed;
    GameObject sound_manager;

    public coll_end_hold()
    {
        is_allowed = true;
    }

    public virtual void Start()
    {
        sound_manager = GameObject.Find("/sound_manager");
    }

    /// <summary>
    /// Unity runs this collision message as a coroutine. On the first hit, the rigidbody freeze
    /// below therefore happens only after the one-second wait. On later hits it happens at once.
    /// </summary>
    public virtual IEnumerator OnCollisionEnter(Collision collision)
    {
        if (("hold_texture") == collision.gameObject.tag)
        {
            if (is_allowed)
            {
                sound_manager.SendMessage("holdGameOverSound");
                GameObject tempPlayer = GameObject.Find("character");
                ResponseController action_script = (ResponseController)tempPlayer.GetComponent(typeof(ResponseController));
                action_script.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
                action_script.executeAdditionalAction(speedControlState._STOP_MOVE);
                GameObject tempEnemyPlayer = GameObject.Find("/enemy_character");
                ResponseControllerEnemy action_enemy_script = (ResponseControllerEnemy)tempEnemyPlayer.GetComponent(typeof(ResponseControllerEnemy));
                action_enemy_script.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
                action_enemy_script.executeAdditionalAction(speedControlState._STOP_MOVE);
                is_allowed = false;
                yield return new WaitForSeconds(1);
                GameObject end_stage = GameObject.Find("effect_manager");
                end_stage.SendMessage("gameOver", 1);
            }

            collision.rigidbody.useGravity = false;
            collision.rigidbody.isKinematic = true;
        }

    }
}
