/*
 * Takes hurdle results, gesture requests and score updates from outside callers. It passes them on
 * as Unity messages, either broadcast to the scripts in this object's hierarchy or sent to the
 * scene objects named character and hurdle. Start caches the character object, and it must have
 * run before choiceHurdle("LastSuccess") or pointSave send anything through it.
 */
using System;

using UnityEngine;

[Serializable]
public class LastControlCenter : MonoBehaviour
{
    /// <summary>
    /// Last score received by pointSave, stored as a whole number.
    /// </summary>
    int current_point;

    GameObject character_;

    public virtual void Start()
    {
        // Found once by name. If no object named character exists, the field stays null and later
        // sends to it throw.
        character_ = GameObject.Find("character");
    }

    public virtual void choiceHurdle(string result_type)
    {
        // The comparison is case-sensitive, and any other string does nothing. A null result_type
        // fails the first two tests and then throws at the first Equals call.
        if("fail"==result_type)
        {
            // DontRequireReceiver lets objects in the hierarchy that lack these handlers ignore
            // the broadcast instead of causing an error.
            gameObject.BroadcastMessage("allowFailPointResponse", SendMessageOptions.DontRequireReceiver);
            gameObject.BroadcastMessage("allowFailStopPointResponse", SendMessageOptions.DontRequireReceiver);
        }
        else if("success"==result_type)
        {
            gameObject.BroadcastMessage("allowSuccessPointResponse", SendMessageOptions.DontRequireReceiver);
            gameObject.BroadcastMessage("allowSuccessStopPointResponse", SendMessageOptions.DontRequireReceiver);
        }
        else if(result_type.Equals("FirstSuccess"))
        {
            // Hurdle clearing starts before the children are told about the first result. This
            // SendMessage requires a receiver on the object found at /hurdle.
            GameObject.Find("/hurdle").SendMessage("StartClear");
            gameObject.BroadcastMessage("FirstSuccessPoint", SendMessageOptions.DontRequireReceiver);
        }
        else if(result_type.Equals("FirstFail"))
        {
            GameObject.Find("/hurdle").SendMessage("StartClear");
            gameObject.BroadcastMessage("firstFailPoint", SendMessageOptions.DontRequireReceiver);
        }
        else if (result_type.Equals ("LastSuccess")) {
            // The bullet-time stop goes to the character before the children receive
            // LastSuccessPoint.
            character_.SendMessage("executeAdditionalAction",speedControlState._BULLET_TIME_STOP);
            gameObject.BroadcastMessage("LastSuccessPoint", SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void requestGestureTime(GameObject receiver_object)
    {
        // The receiver object is passed along so each child that handles getGestureTime can reply
        // to it directly.
        gameObject.BroadcastMessage("getGestureTime", receiver_object, SendMessageOptions.DontRequireReceiver);
    }

    public virtual void sendHurdleCenterToReceiver(GameObject charcter_object)
    {
        charcter_object.SendMessage("setCollidedHurdleCenter",gameObject);
    }
    
    public virtual void showControl(int hurdle_number)
    {
        gameObject.BroadcastMessage("showGesture", hurdle_number);
    }
    
    public virtual void getScript(last_alloc_gesture return_script)
    {
        // GetComponent finds this same component again, and superScript hands it to the caller's
        // last_alloc_gesture.
        LastControlCenter control_center = (LastControlCenter)gameObject.GetComponent(typeof(LastControlCenter));
        return_script.superScript(control_center);
    }

    public virtual void pointSave(float point_)
    {
        // The cast truncates toward zero, e.g. 12.9 becomes 12 and -3.7 becomes -3.
        current_point = (int)point_;
        character_.SendMessage("totalPlussPointSendCharacter", current_point);
    }

    public virtual void restoreGesture()
    {
        gameObject.BroadcastMessage("restoreSetting", SendMessageOptions.DontRequireReceiver);
        // This broadcast has no DontRequireReceiver, so Unity reports an error if nothing in the
        // hierarchy handles completeGestureAction.
        gameObject.BroadcastMessage("completeGestureAction");
    }

    public virtual void Main() 
    {
    }
}
