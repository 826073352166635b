/*
 * Runs the results screen as a timed sequence, then waits for a button touch to leave the stage.
 * Activity starts the sequence. Each time wait_second has passed since save_time, Update advances
 * count_index one step: it shows play time, sums points into total_point_save, checks the stage
 * best, and reveals the rank and the touch prompt. After that, touching one of the named buttons
 * loads the next stage, restarts this one or goes to stage select. In each case the target scene
 * is handed to share_data before loading.
 */
using UnityEngine;

public class score_text : MonoBehaviour {
	
	public float wait_second;
	public point point_script;
	public GameObject effect_manager;
	public total_play_time_script time_script;
	public texture_script[] texture_score_script;
	public GameObject click;
	public GameObject best;
	public bool mode_two_on=false;
	
	NumberManager[] number_managers;
	/// <summary>
	/// These are step indices for count_index; reaching 6 ends the sequence.
	/// </summary>
	readonly int COUNT_OF_NUMBERMANGER=6;
	readonly int EARNED_TIME=0;
	readonly int POINT_TIME=1;
	readonly int EARNED_POINT=2;
	readonly int TOTAL_POINT=3;
	readonly int SCORE=4;
	readonly int TOUCH_TO_NEXT=5;
	
	bool next_scene_activity=false;
	bool activity;
	float save_time;
	int count_index;
	int total_point_save;
	
	GameObject object_click;
	bool first_touch=false;
	string touch_name=null;
	void Start(){
		// number_managers keeps child order: index 0 shows the time and index 1 the total points.
		number_managers=new NumberManager[GetComponentsInChildren(typeof(NumberManager)).Length];
		System.Array found_managers=GetComponentsInChildren(typeof(NumberManager));
		for(int i=0;i<found_managers.Length;i++)
			number_managers[i]=(NumberManager)found_managers.GetValue(i);
		
	}
	void Awake(){
		texture_score_script[1].SetEdabled(false);
	}
	
	public void Activity(){
		activity=true;
		save_time=Time.fixedTime;
		count_index=0;
	}
	void Update () {
		if(activity){
			if(Time.fixedTime-save_time>=wait_second){
				if(count_index == COUNT_OF_NUMBERMANGER){
					activity=false;
				}else if(count_index == EARNED_TIME){
					int score_time=(int)time_script.returnTime();
					// Seconds become minutes and seconds packed into one number: 125 seconds gives
					// 2*100+5=205, read as 2:05.
					number_managers[count_index].SetNumber((score_time/60)*100+(score_time%60));
					save_time=Time.fixedTime;
					count_index++;
				}else if(count_index == POINT_TIME){
					// This step and the next leave save_time alone, so they run on the following
					// frames without a new wait.
					int score_point=(int)time_script.returnTimePoint();
					if(!mode_two_on)					
					total_point_save+=score_point;
					
					count_index++;
				}else if(count_index == EARNED_POINT){
					int point_earned=point_script.getTotalPoint();
					// In mode two the total is only point_script's value. Otherwise it adds up the
					// time points, the earned points and the hurdle bonus.
					if(mode_two_on)
						total_point_save=point_earned;
					else{
						GameObject hurdle_setting=GameObject.Find("/hurdle");
						hurdle_stage_setting hurdle_script=(hurdle_stage_setting)hurdle_setting.GetComponent(typeof(hurdle_stage_setting));
						total_point_save+=(point_earned+hurdle_script.PlussScore());
					}
					count_index++;
				}else if(count_index == TOTAL_POINT){
					GameObject share_object=GameObject.Find("/share_data_object");
					share_data share_script=(share_data)share_object.GetComponent(typeof(share_data));
					
					string name=Application.loadedLevelName;
					// Level names are read as "Stage_" plus a number: "Stage_7" gives 7, and the
					// decrement makes 6, the zero-based stage index passed to share_data.
					string check_text_name=name.Replace("Stage_", string.Empty);
					int my_stage_number=int.Parse(check_text_name);
					my_stage_number--;
	
					number_managers[1].SetNumber(total_point_save);
					
					rank_select rank_script=(rank_select)texture_score_script[0].gameObject.GetComponent(typeof(rank_select));
					rank_script.SetTotalPoint(share_script.getStageInformationRankPoint(my_stage_number));
					
					// Beating the saved best sends stageSave to effect_manager and shows the best
					// marker.
					if(total_point_save>share_script.getStageInformationBestPoint(my_stage_number)){
						effect_manager.SendMessage("stageSave");
						best.SetActiveRecursively(true);
					}
					save_time=Time.fixedTime;
					count_index++;
				}else if(count_index == SCORE){
					rank_select rank_script=(rank_select)texture_score_script[0].gameObject.GetComponent(typeof(rank_select));
					rank_script.SetRank(total_point_save);
					
					texture_score_script[0].SetEdabled(true);
					
					save_time=Time.fixedTime;
					count_index++;
				}else if(count_index == TOUCH_TO_NEXT){
					texture_score_script[1].SetEdabled(true);
					
					
					// next_scene_activity is only checked once activity is false, so touches start
					// working one more wait_second later, when count_index 6 ends the sequence.
					next_scene_activity=true;
					save_time=Time.fixedTime;
					count_index++;
				}
			}
		}else if(next_scene_activity){
			
			if(Input.touchCount>0)
			{
				Touch touch=Input.GetTouch(0);
				Ray ray=Camera.main.ScreenPointToRay(touch.position);
						
				RaycastHit hit=new RaycastHit();
				Transform hit_transform=null;
			
				// A press must begin on a button. It plays the select sound, parents a click
				// effect to the button and records the button's name in touch_name. first_touch
				// then blocks further presses until release.
				if(touch.phase == TouchPhase.Began && !first_touch){

					if(Physics.Raycast(ray , out hit ,1200)){
						hit_transform=hit.collider.gameObject.transform;
						
						if(hit.collider.name.Equals("next")){
							GameObject sound_object=GameObject.Find("/sound_manager");
							sound_object.SendMessage("selectButton");							
							object_click=(GameObject)Instantiate(click,new Vector3(0,0,0),Quaternion.identity);
							object_click.transform.parent=hit_transform;
							object_click.transform.localPosition=new Vector3(0,0,0.4f);
							touch_name="next";
							first_touch=true;
						}else if(hit.collider.name.Equals("restart_score")){
							GameObject sound_object=GameObject.Find("/sound_manager");
							sound_object.SendMessage("selectButton");
							object_click=(GameObject)Instantiate(click,new Vector3(0,0,0),Quaternion.identity );
							object_click.transform.parent=hit_transform;
							object_click.transform.localPosition=new Vector3(0,0,0.4f);
							touch_name="restart_score";
							first_touch=true;
						}else if(hit.collider.name.Equals("stage_select_score")){
							GameObject sound_object=GameObject.Find("/sound_manager");
							sound_object.SendMessage("selectButton");
							object_click=(GameObject)Instantiate(click,new Vector3(0,0,0),Quaternion.identity );
							object_click.transform.parent=hit_transform;
							object_click.transform.localPosition=new Vector3(0,0,0.4f);
							touch_name="stage_select_score";
							first_touch=true;
						}
					}
				}else if(touch.phase == TouchPhase.Ended){
					if(Physics.Raycast(ray , out hit ,1200)){
						// A release acts only when it is over the same button that was pressed.
						if(hit.collider.name.Equals("next") && first_touch && touch_name.Equals("next")){
							
							GameObject share_object=GameObject.Find("/share_data_object");
							share_data share_script=(share_data)share_object.GetComponent(typeof(share_data));
					
							string name=Application.loadedLevelName;
							string check_text_name=name.Replace("Stage_", string.Empty);
							int my_stage_number=int.Parse(check_text_name);
							my_stage_number++;
							name="Stage_"+my_stage_number;
				
							// Past stage 20 the game goes to the ending scene with the credits
							// queued, instead of to a loading scene.
							if(my_stage_number>=21){
								ending_check ending_script=(ending_check)share_object.GetComponent(typeof(ending_check));
								ending_script.LastEndingOn();
								share_script.setLoadingScene("creadits");
								Application.LoadLevel("ending_scene");
							}else{
								share_script.setLoadingScene(name);
								Application.LoadLevel("loading_scene");
							}
						}else if(hit.collider.name.Equals("restart_score") && first_touch && touch_name.Equals("restart_score")){
							GameObject share_object=GameObject.Find("/share_data_object");
							share_data share_script=(share_data)share_object.GetComponent(typeof(share_data));
							share_script.setLoadingScene(Application.loadedLevelName);
							Application.LoadLevel("loading_scene");	
						}else if(hit.collider.name.Equals("stage_select_score") && first_touch && touch_name.Equals("stage_select_score")){
							GameObject share_object=GameObject.Find("/share_data_object");
							share_data share_script=(share_data)share_object.GetComponent(typeof(share_data));
							share_script.setLoadingScene("stage_select");
							Application.LoadLevel("loading_scene");	
						}
					}
					// Every release clears the press state and removes the click effect, whether
					// or not a button fired.
					if(first_touch){
						first_touch=false;
						touch_name=null;			
					}
					DestroyImmediate(object_click);
				}
			}
		}
	}
	
	public int GetTotalPoint(){
		return total_point_save;
	}
}
