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
		this.collsion_judgmeant = true;
	}

	public virtual void  Start (){
		this.startGestureDistance();

		GameObject gesture_obj=GameObject.Find("/enemy_character/end_enemy_collision");
		this.last_control_check = (end_collisiion) gesture_obj.GetComponent(typeof(end_collisiion));

	}
	
	public virtual void  startGestureDistance (){

		GameObject gesture_obj          = GameObject.Find("CharacterManager");
		char_move char_move_object      = (char_move) gesture_obj.GetComponent(typeof(char_move));

		this.distance_per_second        = char_move_object.getMaxSpeed();
		

		this.gameObject.SendMessage("getGestureTime",this.gameObject);
		   
		float gesture_size = (this.distance_per_second * this.total_gesture_time) + this.gameObject.transform.localPosition.x;
	    float position_x = gesture_size;

		Vector3 local_position = this.transform.localPosition;
		local_position.x = position_x;
		this.transform.localPosition = local_position;



	}
	
	public virtual void  OnTriggerEnter ( Collider collision  ){
	
		if (collision.tag.Equals ("Player")) {

			item_hurdle_success this_item;
			
			if(collision.gameObject.name == "character" && this.collsion_judgmeant && !this.last_control_check.lastGestureOn() ){
			
				GameObject hurdle_count = GameObject.Find("/hurdle");
				hurdle_count.SendMessage("hurdleCount");
				this.collsion_judgmeant = false;

				GestureAllocator this_stuff             = (GestureAllocator) this.gameObject.GetComponent(typeof(GestureAllocator));
				this_stuff.showGesture(this.hurdle_type_number);
				this_item                               = (item_hurdle_success) collision.gameObject.GetComponent(typeof(item_hurdle_success));
		

				if(this_item.getItemState()){
					this_stuff.gestureSuccessActivity();
				}
			}

			//플레이어 일 때 처리

		} else if(collision.tag.Equals ("Enemy")) {
		//적일 때
			enemy_gesture enemyGestureScript = (enemy_gesture) collision.gameObject.GetComponent(typeof(enemy_gesture));

			enemyGestureScript.gestureSuccessJudgment();
		}
	}

	public virtual void  OnTriggerStay ( Collider collision  ){
		if (collision.tag.Equals ("Player")) {

			item_hurdle_success this_item;

			if (collision.gameObject.name == "character" && this.collsion_judgmeant && !this.last_control_check.lastGestureOn ()) {

					this.collsion_judgmeant = false;

					GestureAllocator this_stuff = (GestureAllocator)this.gameObject.GetComponent (typeof(GestureAllocator));
					this_stuff.showGesture (this.hurdle_type_number);
					this_item = (item_hurdle_success)collision.gameObject.GetComponent (typeof(item_hurdle_success));


					if (this_item.getItemState ()) {
							this_stuff.gestureSuccessActivity ();
					}
			}
								
					//플레이어 일 때 처리
										
			}
	}
	
	public virtual void  setGestureTime ( float received_time  ){
		this.total_gesture_time = received_time;
	}
}
