/*
 * Shows, hides and blinks a UI element. Hiding means parking the object at x = 1000, and showing
 * means moving it to the position set in position_x/y/z. While action_warning is set, FixedUpdate
 * flips the material's alpha between 0 and 1 at intervals, timed from the last
 * GestureActivityAnimation call.
 */
using UnityEngine;

[System.Serializable]
public class gesture_change_texture : MonoBehaviour {

	public bool     activity;
	public bool		hide;
	public bool 	action_warning;

	public float 	position_x;
	public float 	position_y;
	public float 	position_z;

	private	float	wait_position;
	private int 	current_texture_count;
	private	Material current_material;
	private float   save_time;
	public gesture_change_texture ()
	{
		wait_position = 1000.0f;
	}

	public virtual void  Start (){
		
		// renderer.material gives this renderer its own material instance, so the alpha blinking
		// affects only this object.
		this.current_material            = renderer.material;

		if(hide){
			transform.position		         = new Vector3(wait_position,0,0);
		}
	}

	
	/// <summary>
	/// Value 0 hides the object only when hide is set, and 1 always shows it. Any value restarts
	/// the blink timer, including values that are neither 0 nor 1.
	/// </summary>
	public virtual void  GestureActivityAnimation (int setAlpha){
		this.save_time = Time.fixedTime;

		if(0 == setAlpha){
			if(hide){

				transform.position		= new Vector3(wait_position,0,0);
				this.activity			= false;

			}
			
		}else if(1 == setAlpha){
			transform.position			= new Vector3(this.position_x,this.position_y,this.position_z);
			this.activity				= true;
			this.current_texture_count  = 0;

		}
	}

	public virtual void  FixedUpdate (){
		
		// Example: if save_time is 2.0, the first fixed step after 2.4 flips the alpha and resets
		// the timer, so the next flip comes after 2.8 or later.
		if (this.action_warning && (0.4f < Time.fixedTime - this.save_time)) {
		
			this.save_time					= Time.fixedTime;
			Color buffer_collor             = new Color();

			
			// Any alpha other than exactly 0 is set to 0, so a partial alpha also counts as
			// visible.
			if(0 == this.current_material.color.a){
				
				buffer_collor				  = this.current_material.color;
				buffer_collor.a				  = 1;
				this.current_material.color   = buffer_collor;
				
			}else{
			
				buffer_collor				  = this.current_material.color;
				buffer_collor.a				  = 0;
				this.current_material.color   = buffer_collor;
			}
		}
	}
}
