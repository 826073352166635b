/*
 * Relays hurdle events for the GameObject it sits on. Outcome, gesture and reset messages are
 * broadcast to that object and its children, the object's HurdleCenter is handed to a
 * GestureAllocator, and points are forwarded to the object named "character", which Start finds.
 */
using System;
using UnityEngine;
[Serializable]
public class end_center : MonoBehaviour
{
	private int current_point;
	private GameObject character_;
	public end_center()
	{
	}
	public virtual void Start()
	{
		character_ = GameObject.Find("character");
	}
	public virtual void choiceHurdle(string result_type)
	{
		// "fail" and "success" each enable both the point response and the stop-point response.
		// Any other string does nothing, and no receiver is required.
		if ("fail" == result_type)
		{
			this.gameObject.BroadcastMessage("allowFailPointResponse", SendMessageOptions.DontRequireReceiver);
			this.gameObject.BroadcastMessage("allowFailStopPointResponse", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			if ("success" == result_type)
			{
				this.gameObject.BroadcastMessage("allowSuccessPointResponse", SendMessageOptions.DontRequireReceiver);
				this.gameObject.BroadcastMessage("allowSuccessStopPointResponse", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	public virtual void requestGestureTime(GameObject receiver_object)
	{
		this.gameObject.BroadcastMessage("getGestureTime", receiver_object, SendMessageOptions.DontRequireReceiver);
	}
	public virtual void sendHurdleCenterToReceiver(GameObject charcter_object)
	{
		charcter_object.SendMessage("setCollidedHurdleCenter", this.gameObject);
	}
	public virtual void restoreGesture()
	{
		this.gameObject.BroadcastMessage("restoreSetting", SendMessageOptions.DontRequireReceiver);
		// Sent without DontRequireReceiver, so Unity reports an error when no object in the
		// hierarchy handles it. end_collisiion.completeGestureAction has this name.
		this.gameObject.BroadcastMessage("completeGestureAction");
	}
	public virtual void showControl(int hurdle_number)
	{
		this.gameObject.BroadcastMessage("showGesture", hurdle_number);
	}
	public virtual void getScript(GestureAllocator return_script)
	{
		return_script.superScript((HurdleCenter)this.gameObject.GetComponent(typeof(HurdleCenter)));
	}
	public virtual void pointSave(float point_)
	{
		// The checked cast truncates toward zero, so 12.9 gives 12. It throws OverflowException
		// for NaN or values outside the int range.
		current_point = checked((int)point_);
		character_.SendMessage("totalPlussPointSendCharacter", current_point);
	}
	public virtual void Main()
	{
	}
}
