/*
 * Keeps the stage score and drives the score display. Start finds the total, earned and best
 * NumberManagers by scene path, sets the total to zero and shows the stored best for stage_number.
 * totalPlussPoint adds up the points. earnedPointPrint then shows the latest gain, which
 * FixedUpdate slides across the screen until point_earned_print_time has passed, then hides it and
 * moves it back to a fixed spot.
 */
using UnityEngine;

[System.Serializable]
public class point : MonoBehaviour {
	
	public float point_earned_print_time;
	public float point_earned_print_move_speed_x;
	public float point_earned_print_move_speed_y;
	public float wait_earned_point;
	
	public int stage_number;
	
	private  NumberManager total_point_script;
	private  NumberManager earned_point_script;
	private  NumberManager best_point_script;
	
	private bool point_print_judgment;
	private int commbo;
	private float save_point;
	private float earned_point;

	public float earned_point_print_postion_x;
	public float earned_point_print_postion_y;
	private float  earned_point_print_start_time;
	
	private  manager_effect gesture_effect;
	
	void  Start (){
		//ポイント獲得位置を探していく。
		GameObject total_point_object = GameObject.Find("/UI/total_point");
  		total_point_script =(NumberManager )total_point_object.GetComponent(typeof(NumberManager));
  		
  		GameObject earned_point_object = GameObject.Find("/UI/earned_point");
  		earned_point_script =(NumberManager )earned_point_object.GetComponent(typeof(NumberManager));
  		
  		GameObject effect_manager_object = GameObject.Find("effect_manager");
		gesture_effect = (manager_effect)effect_manager_object.GetComponent(typeof(manager_effect));
  		
  		total_point_script.SetNumber(0);
  		earned_point_script.SetEnable(false);
  		
  		GameObject best_score_object = GameObject.Find("/UI/ best_score");
  		best_point_script =(NumberManager )best_score_object.GetComponent(typeof(NumberManager));
  		
  		GameObject share_data_object = GameObject.Find("share_data_object");
			share_data  share_script = (share_data )share_data_object.GetComponent(typeof(share_data));
  		// Needs a share_data object in the scene; the best score shown is whatever it holds for
  		// stage_number.
  		best_point_script.SetNumber(share_script.getStageInformationBestPoint(stage_number));
	}
	
	public void  totalPlussPoint ( float pluss_point  ){
		earned_point = pluss_point;
		// The total is kept as a float and only cut to a whole number for display: 12.7 plus 30.5
		// gives 43.2, shown as 43.
		save_point += pluss_point;
		total_point_script.SetNumber((int)save_point);
	}
	
	public void  earnedPointPrint (){
		point_print_judgment =true;
		// Starts the display timer; the number shown is the last amount passed to totalPlussPoint,
		// not the total.
		earned_point_print_start_time = Time.fixedTime;
		earned_point_script.SetNumber((int)earned_point);
	}
	
	void  FixedUpdate (){
		if(point_print_judgment){
			if((Time.fixedTime - earned_point_print_start_time) > point_earned_print_time){
				earned_point_script.SetEnable(false);
				Vector3 print_position = earned_point_script.gameObject.transform.position;
				print_position.x = earned_point_print_postion_x;
				print_position.y = earned_point_print_postion_y;
				// Moves the number back to the preset x and y, keeping its current z, ready for
				// the next display.
				earned_point_script.gameObject.transform.position = print_position;
				point_print_judgment = false;
			}else{
				// Moves by speed times fixedDeltaTime on each step, so a speed_x of 50 with a 0.02
				// step moves the number 1 unit per step.
				earned_point_script.gameObject.transform.Translate(point_earned_print_move_speed_x * Time.fixedDeltaTime,point_earned_print_move_speed_y *  Time.fixedDeltaTime, 0);
			}
		}
	}
	
	
	// getTotalPoint
	public int  getTotalPoint (){
  		// Cuts off the fraction the same way the display does.
  		return (int)save_point;
  	}
	
}
