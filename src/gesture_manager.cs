/*
 * Passes screen layout values for gestures from inspector fields to the three allocator types. The
 * manager also shows or hides the gesture UI as a unit: the arrow border, the time bar and an
 * activity flag that other objects can ask for. The getters hand their results over as callbacks:
 * each one builds a new gesturePosition or gestureSize and pushes it into the given allocator
 * instead of returning it. The same three getters exist for GestureAllocator, last_alloc_gesture
 * and BulletTimeAllocator.
 */
using UnityEngine;

[System.Serializable]
public class gesturePosition { 
	public float x;
	public float y;
	
}
[System.Serializable]
public class gestureSize
{ 
	public float x;
	public float y;
	
}
[System.Serializable]
public class gesture_manager : MonoBehaviour {


	public super_time_object time_bar;
	public gesture_change_texture arrow_ui_border;   
	public  gesture_next_effect       next_gesture_effect;


	/// <summary>
	/// Size and position of the next gesture's GUI, set in the inspector and read on each getter
	/// call.
	/// </summary>
	public float next_gui_size_x;
	public float next_gui_size_y;

	public float next_gui_position_x;
	public float next_gui_position_y;

	/// <summary>
	/// Position of the current gesture's GUI.
	/// </summary>
	public float now_gui_position_x;
	public float now_gui_position_y;


	private	bool	activity;
	private object gesture_next_position;
	private object	gesture_next_size;


	
	/// <summary>
	/// A new holder is built on every call, so the allocator never shares an object with the
	/// manager, and later inspector changes show up on the next call.
	/// </summary>
	public virtual void  getCurrentGesturePosition (GestureAllocator allocator){
		
		gesturePosition now_position                   = new gesturePosition();
		now_position.x								   = this.now_gui_position_x;
		now_position.y								   = this.now_gui_position_y;
		allocator.setCurrentPosition(now_position);
		
	}
	
	public virtual void  getNextPosition (GestureAllocator allocator){
		gesturePosition next_position          = new gesturePosition();
		next_position.x							      = this.next_gui_position_x;
		next_position.y						    	  = this.next_gui_position_y;
		allocator.setNextPosition(next_position);
		
	}
	
	public virtual void  getNextGesturSize (GestureAllocator allocator){
		
		gestureSize size					     	  = new gestureSize();
		size.x								     	  = this.next_gui_size_x;
		size.y						    		      = this.next_gui_size_y;
		
		allocator.setNextSize(size);
	}
	
	public virtual void  getCurrentGesturePosition (last_alloc_gesture allocator){
		
		gesturePosition now_position      = new gesturePosition();
		now_position.x									 = this.now_gui_position_x;
		now_position.y									 = this.now_gui_position_y;
		allocator.setCurrentPosition(now_position);
		
	}
	
	public virtual void  getNextPosition (last_alloc_gesture allocator){
		gesturePosition next_position          = new gesturePosition();
		next_position.x										  = this.next_gui_position_x;
		next_position.y										  = this.next_gui_position_y;
		allocator.setNextPosition(next_position);
		
	}
	
	public virtual void  getNextGesturSize (last_alloc_gesture allocator){
		
		gestureSize size							  = new gestureSize();
		size.x                                        = this.next_gui_size_x;
		size.y                                        = this.next_gui_size_y;
		
		allocator.setNextSize(size);
	}
	
	public virtual void  getCurrentGesturePosition (BulletTimeAllocator allocator){
		
		gesturePosition now_position            = new gesturePosition();
		now_position.x									     = this.now_gui_position_x;
		now_position.y									     = this.now_gui_position_y;
		allocator.setCurrentPosition(now_position);
		
	}
	
	public virtual void  getNextPosition (BulletTimeAllocator allocator){
		gesturePosition next_position       = new gesturePosition();
		next_position.x											 = this.next_gui_position_x;
		next_position.y											 = this.next_gui_position_y;
		allocator.setNextPosition(next_position);
		
	}
	
	public virtual void  getNextGesturSize (BulletTimeAllocator allocator){
		
		gestureSize size				    		   = new gestureSize();
		size.x                                        = this.next_gui_size_x;
		size.y                                        = this.next_gui_size_y;
		
		allocator.setNextSize(size);
	}

	/// <summary>
	/// Animation value 1 moves the arrow border to its set position; the time bar then runs for
	/// setTime.
	/// </summary>
	public virtual void  GestureActivity (float setTime){
		this.arrow_ui_border.GestureActivityAnimation(1);

		this.time_bar.activeTimeBar( setTime );
		this.activity       = true;
	}
	
	/// <summary>
	/// Value 0 moves the border out of view only if that border's hide flag is set, but the time
	/// bar is always disabled.
	/// </summary>
	public virtual void  GestureDisable (){
		this.arrow_ui_border.GestureActivityAnimation(0);

		this.time_bar.disableTimeBar();
		this.activity       = false;
	}

	

	/// <summary>
	/// Changes only the flag, leaving the border and time bar as they are.
	/// </summary>
	public virtual void  SetgestureActivity (bool activ){
		this.activity       = activ;
	}

	public virtual void  NextGesutreEffect (){
		this.next_gesture_effect.Activity();
	}

	/// <summary>
	/// Answers by sending the current flag back to the caller as a "gestureActivity" message, for
	/// callers that hold only a GameObject.
	/// </summary>
	public virtual void  gestureActivity (GameObject get_message_object){
		
		get_message_object.SendMessage("gestureActivity",this.activity);

	}
	
	public virtual bool gestureActivity (){
		return this.activity;
	}
}
