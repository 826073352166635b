/*
 * Shows an effect briefly: Activity moves it from its parked spot at x = 1000 to the set position,
 * and FixedUpdate parks it again once look_time seconds have passed.
 */
using UnityEngine;

[System.Serializable]
public class gesture_next_effect : MonoBehaviour {

	public float look_time;

	public float position_x;
	public float position_y;
	public float position_z;

	private Material current_material;
	private float    wait_position;
	private bool     activity;
	private float    save_time;

	public gesture_next_effect ()
	{
		this.wait_position = 1000.0f;
	}

	public virtual void  Start (){

		this.current_material            = renderer.material;
		transform.position		         = new Vector3(wait_position,0,0);
	}
	

	/// <summary>
	/// Calling this again while the effect is visible restarts the timer.
	/// </summary>
	public virtual void  Activity (){
		transform.position		         = new Vector3(position_x,position_y,position_z);
		this.activity					  = true;
		this.save_time					  = Time.fixedTime;
	}

	public virtual void  FixedUpdate (){
		
		if (this.activity) {
			// Example: with look_time 0.5 and activation at 3.0, the effect is parked on the first
			// fixed step after 3.5.
			if((this.look_time < Time.fixedTime - this.save_time)){
		
				this.activity					  = false;
				transform.position		         = new Vector3(wait_position,0,0);
			}
		
		}
	}


}
