/*
 * Places a trigger ahead of its spawn point and starts a gesture when the player reaches it. On
 * Start it shifts itself along local x by the character's top speed times the gesture time
 * returned by a message. When the object named "character" enters, the gesture is shown once, as
 * long as end_enemy_collision reports no last gesture. Enemies entering only get their gesture
 * judged.
 */
using UnityEngine;

[System.Serializable]
public class gesture_start_detector : MonoBehaviour {

	public int hurdle_type_number;

	private float distance_per_second;
	private float total_gesture_time;
	private bool  collsion_judgmeant;

	private end_collisiion last_control_check;

	public gesture_start_detector ()
	{
		this.hurdle_type_number = 1;
		// Latch that lets the gesture be shown only once, by whichever trigger callback gets there
		// first.
		this.collsion_judgmeant = true;
	}

	public virtual void  Start (){
		this.startGestureDistance();

		GameObject end_collision_object=GameObject.Find("/enemy_character/end_enemy_collision");
		this.last_control_check = (end_collisiion) end_collision_object.GetComponent(typeof(end_collisiion));

	}
	
	public virtual void  startGestureDistance (){

		GameObject character_manager_object = GameObject.Find("CharacterManager");
		char_move char_move_object      = (char_move) character_manager_object.GetComponent(typeof(char_move));

		this.distance_per_second        = char_move_object.getMaxSpeed();
		

		// SendMessage runs at once, so a receiver on this object that calls setGestureTime fills
		// total_gesture_time before the next line. Example: speed 10, time 1.5 and local x 20 give
		// x = 35; with no reply the time stays 0 and the position is unchanged.
		this.gameObject.SendMessage("getGestureTime",this.gameObject);
		   
		float position_x = (this.distance_per_second * this.total_gesture_time) + this.gameObject.transform.localPosition.x;

		Vector3 local_position = this.transform.localPosition;
		local_position.x = position_x;
		this.transform.localPosition = local_position;



	}
	
	public virtual void  OnTriggerEnter ( Collider collision  ){
	
		if (collision.tag.Equals ("Player")) {

			item_hurdle_success item_script;
			
			// Clearing the latch right after counting the hurdle stops OnTriggerStay from showing
			// the gesture a second time.
			if(collision.gameObject.name == "character" && this.collsion_judgmeant && !this.last_control_check.lastGestureOn() ){
			
				GameObject hurdle_object = GameObject.Find("/hurdle");
				hurdle_object.SendMessage("hurdleCount");
				this.collsion_judgmeant = false;

				GestureAllocator gesture_allocator             = (GestureAllocator) this.gameObject.GetComponent(typeof(GestureAllocator));
				gesture_allocator.showGesture(this.hurdle_type_number);
				item_script                               = (item_hurdle_success) collision.gameObject.GetComponent(typeof(item_hurdle_success));
		

				// If the player's item state is on, the gesture is passed at once.
				if(item_script.getItemState()){
					gesture_allocator.gestureSuccessActivity();
				}
			}

			//플레이어 일 때 처리

		} else if(collision.tag.Equals ("Enemy")) {
		//적일 때
			enemy_gesture enemyGestureScript = (enemy_gesture) collision.gameObject.GetComponent(typeof(enemy_gesture));

			enemyGestureScript.gestureSuccessJudgment();
		}
	}

	/// <summary>
	/// Runs while the player stays inside, so if lastGestureOn was true on entry and turns false
	/// later, the gesture still appears. This path sends no "hurdleCount".
	/// </summary>
	public virtual void  OnTriggerStay ( Collider collision  ){
		if (collision.tag.Equals ("Player")) {

			item_hurdle_success item_script;

			if (collision.gameObject.name == "character" && this.collsion_judgmeant && !this.last_control_check.lastGestureOn ()) {

					this.collsion_judgmeant = false;

					GestureAllocator gesture_allocator = (GestureAllocator)this.gameObject.GetComponent (typeof(GestureAllocator));
					gesture_allocator.showGesture (this.hurdle_type_number);
					item_script = (item_hurdle_success)collision.gameObject.GetComponent (typeof(item_hurdle_success));


					if (item_script.getItemState ()) {
							gesture_allocator.gestureSuccessActivity ();
					}
			}
								
					//플레이어 일 때 처리
										
			}
	}
	
	/// <summary>
	/// Receiver for the reply to the "getGestureTime" message sent in startGestureDistance.
	/// </summary>
	public virtual void  setGestureTime ( float received_time  ){
		this.total_gesture_time = received_time;
	}
}
