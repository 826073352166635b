/*
 * Turns a wide textured strip into a horizontal stage picker. Awake sizes the strip to the
 * scene_item buttons plus padding, lays the buttons out on it and loads their lock state from
 * share_data. Update then drags the strip by touch, keeps a fling going after release and eases
 * the strip to the selected slot. scroll_position is that slot and indexes both POSITION and
 * buttons.
 */
using UnityEngine;

public class scroll_select_stage : MonoBehaviour {
	public float elastic_speed=6;
	public float scroll_speed=2;//레이어 이동 속도 배수
	public float accumulatr_speed_max=50;
	
	float old_x;
	float old_y;
	
	int scroll_count;						//텍스쳐 계산해서 레이어 만들때 사용됨 귀찬음으로 스케일 등에서 참조한다
	float[] POSITION;					//레이어 총 포지션 프로그램 상 생성되서 해상도에따른 스크롤 위치도 다르다
	int scroll_position=0;				//현재 스크롤 위치 ,6개 로 치면=> 5 기준으로 놓음 

	bool onFling;
	
	button_create[] buttons;
	float first_time;
	float first_position;
	
	float scroll_speed_accumulate=0;
	bool accumulate_update;
	bool touch_end=true;
	bool scroll_judgment=false;
	
	 share_data share_data_script;
	void Awake(){
		GameObject share_object=GameObject.Find("/share_data_object");
		share_data_script=(share_data)share_object.GetComponent(typeof(share_data));
		menuButtonInfomation button_save=share_data_script.getMenuButtonInfomatiom();
		
		GameObject[] scene_items=GameObject.FindGameObjectsWithTag("scene_item");
		buttons=new button_create[scene_items.Length];
		
		// Four extra 480-wide tiles pad the strip; the count drops back to the button count once
		// the sizes are set.
		scroll_count=buttons.Length+4;//padding
		Vector3 scale=transform.localScale;
		scale.x=480*(scroll_count);
		transform.localScale=scale;
		GetComponent<Renderer>().material.SetTextureScale("_MainTex",new Vector2(scroll_count,1));
		Vector3 start_position=transform.localPosition;
		start_position.x=(480*2);
		transform.localPosition=start_position;
		
		POSITION=new float[scroll_count-4];
		scroll_count-=4; 
		for(int i=0;i<POSITION.Length;i++){
			int j=POSITION.Length-1-i;
			// With six buttons the slots run 960, 1200 and so on up to 2160, 240 apart. buttons[i]
			// takes the scene items in reverse order.
			POSITION[i]=(960+240*i);
			buttons[i]=(button_create)scene_items[j].GetComponent(typeof(button_create));
			
			buttons[i].setStageUnLock(button_save.open[i]
			                          ,button_save.Total_point[i]
			                          ,button_save.rank_point[i]);
			
			Vector3 item_position=scene_items[j].transform.position;
			item_position.x=(-240*(i)-130);
			item_position.y=-80;
			scene_items[j].transform.position=item_position;
			scene_items[j].transform.parent=transform;
		}
	}
	public button_create getCurrentActivityObject(){
		return buttons[scroll_position];
	}
	void Update () {
        if ( Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began ){
			first_time=Time.time;
			first_position=transform.localPosition.x;
			onFling=false;
			touch_end=false;
			accumulate_update=false;
		}
			
		if ( Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved ){
			Vector2 touch_position=Input.GetTouch(0).deltaPosition;			
			// A drag is ignored when it would carry the strip more than 150 past the first or last
			// slot.
			if(POSITION[0]-150<(-touch_position.x+transform.localPosition.x) && POSITION[POSITION.Length-1]+150>(-touch_position.x+transform.localPosition.x))
				transform.Translate(-touch_position.x,0,0);
			
			float x_check=-touch_position.x;
			
			if(x_check<0){
				// The selection changes only when the strip passes 100 beyond the current slot,
				// and by one slot per frame at most.
				if(POSITION[scroll_position]-100>transform.localPosition.x && 0<scroll_position)
					scroll_position--;	
			}else if(x_check>0){
				if(POSITION[scroll_position]+100<transform.localPosition.x && (POSITION.Length-1)>scroll_position)
					scroll_position++;
			}
			
			old_x=touch_position.x;
			old_y=touch_position.y;
	}

		
		if ( Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended ){	
			touch_end=true;//drag 이전에jugdment 갱신하도록

			// A release after a drag becomes a fling. Distance over time since the press gives the
			// speed: for example, 480 over 0.5 seconds is 960 per second.
			if(!onFling){
				float gap_time=Time.time-first_time;
				float gap_distance=transform.localPosition.x-first_position;
				scroll_speed_accumulate=gap_distance/gap_time;
				accumulate_update=true;
				touch_end=false;
			}
			
			scroll_judgment=false;
		}	
		
		if(accumulate_update){
			// The fling loses 3% of its speed each frame and is capped at accumulatr_speed_max. It
			// ends once the capped speed lies between -140 and 140.
			scroll_speed_accumulate*=0.97f;
			float fling_speed=scroll_speed_accumulate;
			float fling_speed_abs=Mathf.Abs(fling_speed);
			scroll_judgment=true;
			if(accumulatr_speed_max<fling_speed_abs)
				fling_speed=accumulatr_speed_max*(fling_speed/fling_speed_abs);
			if(-140<fling_speed && 140>fling_speed){
				accumulate_update=false;
				
				touch_end=true;
				onFling=true;
				scroll_judgment=false;
			}else{
				transform.Translate(fling_speed*Time.deltaTime,0,0);
				if(0<scroll_speed_accumulate){
					if(POSITION[scroll_position]+100<transform.localPosition.x && (POSITION.Length-1)>scroll_position)
						scroll_position++;
				}else if(POSITION[scroll_position]-100>transform.localPosition.x && 0<scroll_position)
					scroll_position--;	
				
				// Reaching 100 past either end stops the fling there and selects the end slot.
				if(POSITION[0]-100>transform.localPosition.x ){
					Vector3 bound_position=transform.localPosition;
					bound_position.x=POSITION[0]-100;
					transform.localPosition=bound_position;
					accumulate_update=false;
					
					touch_end=true;
					onFling=true;
					scroll_judgment=false;
					scroll_position=0;
				}else if(POSITION[POSITION.Length-1]+100<transform.localPosition.x ){
					Vector3 bound_position=transform.localPosition;
					bound_position.x=POSITION[POSITION.Length-1]+100;
					transform.localPosition=bound_position;
					accumulate_update=false;
					
					touch_end=true;
					onFling=true;
					scroll_judgment=false;
					scroll_position=POSITION.Length-1;
				}
			}
		}
		
		// After a fling ends, the strip eases toward the selected slot each frame by a fraction of
		// elastic_speed times the frame time.
		if(onFling && touch_end){
			Vector3 smooth_position=transform.position;
			smooth_position.x=Mathf.Lerp(transform.position.x,POSITION[scroll_position],Time.deltaTime*elastic_speed);
			transform.position=smooth_position;
		}
	}
	
	/// <summary>
	/// Reports true while a fling is moving the strip.
	/// </summary>
	public bool GetScrollUpdateJugdment(){
		return scroll_judgment;	
	}
	public int GetScrollPosition(){
		return scroll_position;
	}
}
