/*
 * Trigger zone that, once armed by allowFailPointResponse, switches a player entering it to the
 * up-floor fail action and applies the matching type-2 fail speed control. A player leaving
 * disarms it, so it must be armed again before it responds to the next pass.
 */
using System;
using UnityEngine;

[Serializable]
public class Basic_like_type2_up_floor_fail_animation_point : MonoBehaviour
{
    bool is_allowed;

    public virtual void allowFailPointResponse()
    {
        is_allowed = true;
    }

    public virtual void OnTriggerEnter(Collider collision)
    {
        if (is_allowed && (("Player") == collision.gameObject.tag))
        {
            ResponseController action_script = (ResponseController)collision.gameObject.GetComponent(typeof(ResponseController));
            action_script.changeAction(hurdleType._LIKE_UPFLOOR_FAIL);
            action_script.executeAdditionalAction(speedControlState._TYPE2_FAIL_UPFLOOR_SPEED_CONTROL);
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
