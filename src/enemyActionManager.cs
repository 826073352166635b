/*
 * Runs an enemy runner's sprite animation as a state machine driven by animation frames. A caller
 * picks a behaviour by name through executeAction. That sets current_state, swaps the active
 * uv_animation child through changeTextureSet and sets the clip speed. FixedUpdate then watches
 * the current clip. On each new frame it turns a start state into its in-progress state, runs the
 * additional_action hook (frame-timed enemy_move speed changes and sounds) and reapplies the
 * speed. When the clip ends it runs a queued mission action, else the reserved follow-up, else the
 * runingAction fallback. Start must run first, since it builds the animation table and the queue.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Parameterless callback type used for every pluggable slot: the per-frame hook, the end-of-clip
/// fallback, the reserved follow-up and the queued mission results.
/// </summary>
public delegate void AdditionalStateDelegate();

public class enemyActionManager : MonoBehaviour {
	
	/// <summary>
	/// Extra slots reserved in animation_objects beyond the child clips found at Start; each clip
	/// name that changeTextureSet loads from Resources takes one slot.
	/// </summary>
	public int animations_prefab_total_number;
	
	//플레이어 효과음
	public AudioClip type1_wall_success_sound ;
	public AudioClip type1_wall_fail_sound;
	public AudioClip type1_ice_success_sound;
	public AudioClip type1_ice_fail_sound;
	public AudioClip type1_obstacle_success_sound;
	public AudioClip type1_obstacle_fail_sound;
	public AudioClip run_sound;
	/// <summary>
	/// Played by several speed-control hooks when the current frame equals one of the sound frame
	/// fields below.
	/// </summary>
	public AudioClip type2_rend_sound;
	
	//속도 조정 지역
	public string HURDLE_SPEED_SETTING = "----------------------------------";
	
	/// <summary>
	/// Added on top of getEnemyCurrentSpeed by type1SuccessIceSpeedControl at
	/// type1_success_ice_jump_speed_control_frame, for example current speed plus 4 at frame 1.
	/// </summary>
	public float increase_speed_type1_jump_success = 4f;//완전히 얼음이 깨지고나서
	
	public string HURDLE_TYPE1_WALL = "----------------------------------";
	
	/// <summary>
	/// Added after restoreSpeed at restore_frame_type1_wall_success_jump_speed, so with the
	/// defaults the base speed plus 70 takes effect at frame 21.
	/// </summary>
	public float increase_speed_type1_wall_success_jump = 70;
	/// <summary>
	/// Passed to setSpeed as an absolute speed, not subtracted: with the defaults the speed becomes
	/// 220 at frame 1 of the failing clip.
	/// </summary>
	public float decrease_speed_type1_wall_fail_jump = 220f;
	/// <summary>
	/// Added to the restored base speed at restore_frame_type1_wall_fail_jump_speed (frame 29 by
	/// default).
	/// </summary>
	public float increase_speed_type1_wall_fail_jump = 8f;
	
	public string HURDLE_TYPE1_OBSTACLE = "----------------------------------";
	
	/// <summary>
	/// With the defaults the success hook adds 7 at frame 5, then restoreSpeed at frame 17 removes
	/// it.
	/// </summary>
	public float increase_speed_type1_obstacle_success_jump = 7f;
	/// <summary>
	/// The fail hook first sets the speed to an absolute 7 at frame 1, then at frame 20 restores
	/// the base and adds 40.
	/// </summary>
	public float increase_speed_type1_obstacle_fail_jump = 40f;
	public float decrease_speed_type1_obstacle_fail_jump = 7f;
	
	public string HURDLE_TYPE2_UPFOOR = "----------------------------------";
	
	/// <summary>
	/// Set as an absolute speed at decrease_frame_type2_upfoor_fail_jump (frame 8) and undone by
	/// restoreSpeed at frame 47.
	/// </summary>
	public float decrease_speed_type2_upfoor_fail_jump = 8f;
	
	public string HURDLE_TYPE2_DOWNFOOR = "----------------------------------";
	
	/// <summary>
	/// Speed is set to 0 at this frame and restored at restore_frame_type2_downfoor_fail_jump; both
	/// frames are checked only in STATE_TYPE4_FAIL_JUMPPING.
	/// </summary>
	public int stop_frame_type2_downfoor_fail_jump = 1;
	public int restore_frame_type2_downfoor_fail_jump = 19;
	
	public string HURDLE_SETTING_FRAME = "----------------------------------";
	
	/// <summary>
	/// All frame fields are compared by exact equality with current_animation_count, which holds
	/// the clip's getCurrentFrame value.
	/// </summary>
	public int decrease_frame_type2_upfoor_fail_jump = 8;
	
	public int decrease_frame_type1_wall_jump_failing = 1;
	
	public int increase_frame_type1_obstacle_success_jump = 5;
	public int decrease_frame_type1_obstacle_fail_jump = 1;
	//속도 조정 지역
	public int restore_frame_type1_obstacle_fail_jump_speed = 20;
	public int restore_frame_type1_obstacle_success_jump_speed = 17;
	public int restore_frame_type2_upfoor_fail_jump_speed = 47;
	public int restore_frame_type2_upfoor_success_jump_speed = 32;
	public int restore_frame_type1_wall_success_jump_speed = 21;
	public int restore_frame_type1_wall_fail_jump_speed = 29;
	public int restore_frame_type5_after_jump_success = -23;// frame minus system;
	
	public int type1_success_ice_jump_speed_control_frame = 1;
	public int type1_fail_ice_jump_speed_control_frame = 5;
	public int type1_fail_ice_jump_restore_speed_control_frame = 11;
	public int start_frame_type5_jump_failing_bullettiming = 5;
	public int game_success_frame = 13;
	
	public string HURDLE_SETTING_SOUND_FRAME = "----------------------------------";
	
	/// <summary>
	/// Frames at which type2_rend_sound is played by the matching hook.
	/// </summary>
	public int type1_fail_wall_rand_frame = 37;
	public int type1_success_wall_rand_frame = 29;
	public int type1_fail_obstacle_rand_frame = 28;
	public int type1_success_obstacle_rand_frame = 12;
	public int type2_upfloor_rand_frame = 14;
	
	/// <summary>
	/// Last speed given to setAnimationSpeed. FixedUpdate sends it to the clip again after every
	/// hook, so a speed a hook sets stays in force.
	/// </summary>
	private int animation_speed;

	/// <summary>
	/// Cast to int when used, so 20 is the run clip speed.
	/// </summary>
	private float run_state_speed = 20f;
	
	/// <summary>
	/// Per-clip speeds, all 10; each is cast to int when handed to setAnimationSpeed.
	/// </summary>
	private float ani_speed_ch_type1_jump = 10f;
	private float ani_speed_ch_type1_cancel = 10f;
	private float ani_speed_ch_type2_jump_cancel = 10f;
	private float ani_speed_ch_type2_jump_success = 10f;
	private float ani_speed_ch_type3_jump_success = 10f;
	private float ani_speed_ch_type3_jump_cancel = 10f;
	private float ani_speed_ch_type4_jump = 10f;
	private float ani_speed_ch_type4_fail_jump = 10f;
	private float ani_speed_ch_type5_jump_success = 10f;
	private float ani_speed_type5_jump_fail = 10f;
	private float ani_speed_ch_type5_after_cancel = 10f;
	
	//추가 행동을 정의하는 루틴이 올 인덱스 변수
	private  AdditionalStateDelegate additional_action;
	
	//추가 행동이 무조건 존재(behavior style : null value)
	private  AdditionalStateDelegate runingAction;
	// 행동중으로 현재 액션을 표시하는 변수
	private  int current_animation_count;
	// 적의 현재 행동를 표시해줌.
	private int current_state;
	//적의 초기 위치 저장
	private Vector3 first_position;
	//적의 초기 스케일 저장
	private Vector3 first_scale;
	private GameObject gesture_start_area;
	private bool gesture_result;
	//실행 예약 동작 
	private AdditionalStateDelegate reservated_action;
	//담당하는 오브젝트가 살아있다
	private bool activity = true;
	//enemy의 속도와 관련된 스크립트 사용
	private enemy_move enemy_speed_script;
	//플레이어가 현재 수많은 장애물 중 어떤것을 점프하고 있는지를 확인
	private int hurdle_type;
	// 현재 재생중인 애니메이션
	private uv_animation current_animation_object;
	//애니메이션 개체 참조 뷰어
	private uv_animation[] animation_objects;
	/// <summary>
	/// Holds the clip speed while itemInventoryActivity pauses the enemy; itemInventoryDisabled
	/// casts it back to int.
	/// </summary>
	private  float save_animation_speed;
	/// <summary>
	/// Count of filled entries in animation_objects: changeTextureSet searches only below it and
	/// appends new clips at it.
	/// </summary>
	private  int index_number_animation;
	/// <summary>
	/// Non-generic queue of AdditionalStateDelegate; entries take priority over the reserved and
	/// fallback actions when a clip ends.
	/// </summary>
	private  Queue last_action_queue;
	
	/// <summary>
	/// Gives every delegate slot the no-op until Start installs the real ones, so the slots are
	/// never null before then.
	/// </summary>
	public enemyActionManager() {
		additional_action = new  AdditionalStateDelegate(dummy_function);
		runingAction = new  AdditionalStateDelegate(dummy_function);
		reservated_action = new  AdditionalStateDelegate(dummy_function);
	}
	
	public void dummy_function() {
		
	}
	
	// Use this for initialization
	void Start () {
	
		// Built here, so executeAction and the mission actions that enqueue must not be called
		// before Start.
		last_action_queue = new Queue();
		
		// The enemy_move on the same object receives every speed change made by the hooks.
		enemy_speed_script = (enemy_move)gameObject.GetComponent(typeof(enemy_move));
		current_state = (int)StateType.STATE_RUN;
		first_position = transform.position;
		first_scale = transform.localScale;
		hurdle_type = 0;
		
		// Starting setup: the per-frame hook plays footsteps, and each clip end falls back to
		// restoreRunAction.
		additional_action = new  AdditionalStateDelegate(runSoundAction);
		runingAction = new  AdditionalStateDelegate(restoreRunAction);
		reservated_action = null;

		// The children's clips fill the front of the table and are deactivated; prefabs loaded
		// later go after them.
		Component[] animation_objects_children = GetComponentsInChildren(typeof(uv_animation));
		
		// Capacity example: 3 child clips with animations_prefab_total_number 10 give 13 slots.
		animation_objects = new  uv_animation[animations_prefab_total_number + animation_objects_children.Length];
		
		for(int i=0; i<animation_objects_children.Length; i++) {
			
			animation_objects[i] = (uv_animation)animation_objects_children[i];
			index_number_animation++;			
			animation_objects[i].active = false;
		}
				
		current_state = (int)StateType.STATE_RUN;
		// At least one uv_animation child must exist: slot 0 becomes the current clip so that
		// changeTextureSet has a previous clip to reset and hide.
		current_animation_object = animation_objects[0];
		changeTextureSet("run");
		setAnimationSpeed((int)run_state_speed);
		reservated_action = null;
		
	}
	

	/// <summary>
	/// Finds a clip by GameObject name with a linear search and makes it the only active one. On a
	/// match it resets and hides the previous clip and activates the match, even when both are the
	/// same clip. With no match it instantiates "character_enemy/&lt;name&gt;" from Resources,
	/// attaches it under this enemy and stores it in the next free slot.
	/// </summary>
	public void changeTextureSet(string name) {
	
		bool b_find = false;
		for(int i=0; i<index_number_animation; i++) {
		
			if(name.Equals(animation_objects[i].name)) {
			
				current_animation_object.ResetData();
				current_animation_object.active = false;
				current_animation_object = animation_objects[i];
				current_animation_object.active = true;
			
				b_find = true;
			
				break;
			}
			
		}
		
		if(!b_find) {
		
			string res_name = "character_enemy/"+name;
		
			// Instantiate places the copy at the prefab's own position. That value is read before
			// parenting and then set as the local position, so the prefab's position becomes an
			// offset from the enemy.
			GameObject game_object_animation = (GameObject)Instantiate(Resources.Load(res_name, typeof(GameObject)));
		Vector3 prefab_position = game_object_animation.transform.position;
	
		game_object_animation.active = false;
		game_object_animation.transform.parent = transform;
		
		game_object_animation.transform.localPosition = prefab_position;
		
		// Instantiate names the copy with a "(Clone)" suffix; renaming it lets the next search
		// find it instead of loading again.
		game_object_animation.name = name;
		
		animation_objects[index_number_animation]= (uv_animation)game_object_animation.GetComponent(typeof(uv_animation));
		
		current_animation_object.ResetData();
		current_animation_object.active = false;
		current_animation_object = animation_objects[index_number_animation];
		current_animation_object.active = true;
		index_number_animation++;
		
		}
		
	}
	
	/// <summary>
	/// Each action method sets a start state and a clip. changeState turns the start state into its
	/// in-progress form on the first frame change, and the hooks key on that form.
	/// </summary>
	public void actionType1JumpFail() {
		
		current_state = (int)StateType.STATE_TYPE1_CANCEL;
		changeTextureSet("type1_jump_cancel");
		setAnimationSpeed((int)ani_speed_ch_type1_cancel);
		
	}
	
	public void actionType1JumpSuccess() {
		
		current_state = (int)StateType.STATE_TYPE1_JUMP;
		changeTextureSet("type1_jump");
		setAnimationSpeed((int)ani_speed_ch_type1_jump);
	}
	
	public void actionType5JumpFail() {
		
		current_state = (int)StateType.STATE_TYPE5_JUMP_FAIL;
		changeTextureSet("type5_jump_fail");
		setAnimationSpeed((int)ani_speed_type5_jump_fail);
	}
	
	public void actionType5JumpSuccess() {
		
		current_state = (int)StateType.STATE_TYPE5_JUMP_SUCCESS;
		changeTextureSet("type5_jump_success");
		setAnimationSpeed((int)ani_speed_ch_type5_jump_success);
	}
	
	public void actionType2Cancel() {
		
		current_state = (int)StateType.STATE_TYPE2_JUMP_FAIL;
		changeTextureSet("type2_jump_cancel");
		setAnimationSpeed((int)ani_speed_ch_type2_jump_cancel);
		
	}
	
	public void actionType2Jump() {
		
		current_state = (int)StateType.STATE_TYPE2_JUMP_SUCCESS;
		changeTextureSet("type2_jump_success");
		setAnimationSpeed((int)ani_speed_ch_type2_jump_success);
		
	}
	
	public void actionType3Cancel() {
		
		current_state = (int)StateType.STATE_TYPE3_JUMP_FAIL;
		changeTextureSet("type3_jump_cancel");
		setAnimationSpeed((int)ani_speed_ch_type3_jump_cancel);
		// When this clip ends, FixedUpdate runs type3AfterRun, unless a queued mission action is
		// waiting.
		reservated_action = new AdditionalStateDelegate(type3AfterRun);
		
	}
	public void actionType3Success() {
		
		current_state = (int)StateType.STATE_TYPE3_JUMP;
		changeTextureSet("type3_jump_success");
		setAnimationSpeed((int)ani_speed_ch_type3_jump_success);
		reservated_action = new AdditionalStateDelegate(type3AfterRun);
	}
	
	/// <summary>
	/// Clears the reservation so that the next clip end falls to runingAction. _LIKE_TIME3_RUN is
	/// the one state from which runState raises localPosition.y by 254.
	/// </summary>
	public void type3AfterRun() {
		
		changeTextureSet("type3_run");
		current_state = (int)StateType._LIKE_TIME3_RUN; 
		setAnimationSpeed((int)ani_speed_ch_type3_jump_success);
		reservated_action = null;
		
	}
	
	public void actionUpFloorEnd() {
	
		current_state = (int)StateType.STATE_TYPE4_JUMP;
		// Lowers the world position by 254. Only runState leaving _LIKE_TIME3_RUN adds 254 back,
		// and it does so on localPosition.
		transform.position =  new Vector3(transform.position.x,transform.position.y-254,transform.position.z);
		changeTextureSet("type4_jump");
		setAnimationSpeed((int)ani_speed_ch_type4_jump);
	}
	
	public void actionUpFloorFailEnd() {
		current_state = (int)StateType.STATE_TYPE4_FAIL_JUMP;
		transform.position =  new Vector3(transform.position.x,transform.position.y-254,transform.position.z);
		changeTextureSet("type4_fail_jump");
		setAnimationSpeed((int)ani_speed_ch_type4_fail_jump);
		
	}
	/// <summary>
	/// No speed is set here; the new clip gets the stored animation_speed when FixedUpdate next
	/// reapplies it.
	/// </summary>
	public void actionType5BeforeCancel() {
		
		current_state = (int)StateType.STATE_TYPE5_BEFORE_JUMP_FAIL;
		changeTextureSet("type6_before_cancel");
		
		
	}
	
	public void actionType5AfterSuccess() {
		reservated_action = null;
		current_state = (int)StateType.STATE_TYPE5_AFTER_JUMP_SUCCESS;
		changeTextureSet("type6_after_success");
		setAnimationSpeed(10);
	}
	
	public void actionType5AfterFail() {
		reservated_action = null;
		current_state = (int)StateType.STATE_TYPE5_AFTER_JUMP_FAIL;
		changeTextureSet("type6_after_cancel");
		setAnimationSpeed(10);
	}
	
	public void actionType5BeforeSuccess() {
		
		current_state = (int)StateType.STATE_TYPE5_BEFORE_JUMP_SUCCESS;
		changeTextureSet("type6_before_success");
		
	}
	
	/// <summary>
	/// Makes lineAction the fallback, so hold_line replays at every clip end until hurdleLineEnd
	/// restores the run fallback.
	/// </summary>
	public void hurdleLine() {
		reservated_action = null;
		runActionChange(3);
		
		current_state = (int)StateType.STATE_LINE_ANIMATION;
		changeTextureSet("hold_line");
		setAnimationSpeed(10);
	}
	
	public void hurdleLineEnd() {
		reservated_action = null;
		runActionChange(0);
		changeTextureSet("run");
		current_state = (int)StateType.STATE_RUN;
		hurdle_type = 0;
		additional_action = new  AdditionalStateDelegate(runSoundAction);
		enemy_speed_script.restoreSpeed();
		setAnimationSpeed((int)run_state_speed);
	}
	
	/// <summary>
	/// Queues missionSuccess, so it runs when last_action_mid ends, ahead of any reserved or
	/// fallback action. The installed hook is a no-op, which also silences the run footsteps.
	/// </summary>
	public void missionFirstSuccess() {
		
		current_state = (int)StateType.STATE_MISSION_FIRST_CONTROLL;
		changeTextureSet("last_action_mid");
		setAnimationSpeed(10);
		
		additional_action = new  AdditionalStateDelegate(missionSuccessControl);
		
		// Every call enqueues another entry; each entry switches the clip, so the entries run one
		// per clip end in arrival order.
		last_action_queue.Enqueue(new  AdditionalStateDelegate(missionSuccess));
		
	}
	
	public void missionFirstFail() {
		
		current_state = (int)StateType.STATE_MISSION_FIRST_CONTROLL;
		changeTextureSet("last_action_mid");
		setAnimationSpeed(10);
		
		additional_action = new  AdditionalStateDelegate(missionFailSpeedControl);
		
		last_action_queue.Enqueue(new  AdditionalStateDelegate(missionFail));
		
	}
	
	/// <summary>
	/// Keeps the current clip; from the next clip end on, lastAction plays run at speed 20 in
	/// STATE_MISSION_LAST_CONTROLL.
	/// </summary>
	public void missionLastControll() {
		
		runActionChange(1);
		current_state = (int)StateType.STATE_MISSION_LAST_CONTROLL;
		setAnimationSpeed(10);

		
	}
	
	/// <summary>
	/// Sets activity so that FixedUpdate resumes, and stops enemy movement. In
	/// STATE_MISSION_SUCCESS, a clip end with nothing queued or reserved clears activity and
	/// returns, so last_action_success plays once and ends processing.
	/// </summary>
	public void missionSuccess() {
		reservated_action = null;
		runActionChange(0);
		activity = true;
		enemy_speed_script.setSpeed(0);
		current_state = (int)StateType.STATE_MISSION_SUCCESS;
		changeTextureSet("last_action_success");
		setAnimationSpeed(10);
	}
	
	/// <summary>
	/// Same steps as missionSuccess; it has its own queue name in executeAction.
	/// </summary>
	public void missionLastSuccess() {
		reservated_action = null;
		runActionChange(0);
		activity = true;
		enemy_speed_script.setSpeed(0);
		current_state = (int)StateType.STATE_MISSION_SUCCESS;
		changeTextureSet("last_action_success");
		setAnimationSpeed(10);
	}
	/// <summary>
	/// Stops the enemy at speed 0. The installed hook restores speed at frames 3 and 8 of
	/// last_action_fail, and the clip end then falls back to restoreRunAction.
	/// </summary>
	public void missionFail() {
		reservated_action = null;
		activity = true;
		runActionChange(0);
		enemy_speed_script.setSpeed(0);
		current_state = (int)StateType.STATE_MISSION_FAIL;
		additional_action = new  AdditionalStateDelegate(missionFailSpeedControl);
		
		changeTextureSet("last_action_fail");
		setAnimationSpeed(10);
		
	}
	
	/// <summary>
	/// Freezes the enemy: FixedUpdate does nothing while activity is false, and the clip speed is
	/// 0. A following mission result with an empty queue then runs at once in executeAction.
	/// </summary>
	public void holdButtonFail() {
		
		activity = false;
		setAnimationSpeed(0);
		
	}
	
	/// <summary>
	/// Called on every new frame. Only start states are keys, so an in-progress state stays as it
	/// is and repeated calls are harmless. Example: "type5_cancel" sets STATE_TYPE5_JUMP_FAIL, and
	/// the next frame turns it into STATE_TYPE5_JUMP_FAILING, which type1FailWallSpeedControl
	/// checks.
	/// </summary>
	public void changeState() {
		//각 상태에 맞는 행동으로 처리
		if((int)StateType.STATE_TYPE4_JUMP == current_state) {
			current_state = (int)StateType.STATE_TYPE4_JUMPPING;
		} else if((int)StateType.STATE_TYPE3_JUMP == current_state) {
			current_state = (int)StateType.STATE_TYPE3_JUMPPING;
		} else if((int)StateType.STATE_TYPE4_FAIL_JUMP == current_state) {
			current_state = (int)StateType.STATE_TYPE4_FAIL_JUMPPING;
		} else if((int)StateType.STATE_TYPE3_JUMP_FAIL == current_state) {
			current_state = (int)StateType.STATE_TYPE3_JUMP_FAILING;
		} else if((int)StateType.STATE_TYPE2_JUMP_FAIL == current_state) {
			current_state = (int)StateType.STATE_TYPE2_JUMP_FAILING;
		} else if((int)StateType.STATE_TYPE2_JUMP_SUCCESS == current_state) {
			current_state = (int)StateType.STATE_TYPE2_JUMP_SUCCESSING;
		} else if((int)StateType.STATE_TYPE5_JUMP_SUCCESS == current_state) {
			current_state = (int)StateType.STATE_TYPE5_JUMP_SUCCESSING;
		} else if((int)StateType.STATE_TYPE5_JUMP_FAIL == current_state) {
			current_state = (int)StateType.STATE_TYPE5_JUMP_FAILING;
		} else if((int)StateType.STATE_TYPE5_BEFORE_JUMP_SUCCESS == current_state) {
			current_state = (int)StateType.STATE_TYPE5_BEFORE_JUMP_SUCCESSING;
		} else if((int)StateType.STATE_TYPE5_BEFORE_JUMP_FAIL == current_state) {
			current_state = (int)StateType.STATE_TYPE5_BEFORE_JUMP_FAILING;
		} else if((int)StateType.STATE_TYPE1_JUMP == current_state) {
			current_state = (int)StateType.STATE_TYPE1_JUMPING;
		} else if((int)StateType.STATE_TYPE1_CANCEL == current_state) {
			current_state = (int)StateType.STATE_TYPE1_FAILING;
		}
		
	}
	
	public void defaultAdditionalAction() {
		
	}
	/// <summary>
	/// Maps an action name to a method and runs it at once; an unknown name runs the no-op.
	/// current_animation_count is reset so that FixedUpdate sees the new clip's frame as changed,
	/// unless that frame is 0.
	/// </summary>
	public void executeAction(string action_kind) {
		
		AdditionalStateDelegate temp_action = new AdditionalStateDelegate(dummy_function);
		
		current_animation_count = 0;
		//	type1 jump action
		if(action_kind == "type1_jump_fail") {
			temp_action = new  AdditionalStateDelegate(actionType1JumpFail);
		} else if(action_kind == "type1_jump_success") {//1
			temp_action = new  AdditionalStateDelegate(actionType1JumpSuccess);
		} else if(action_kind == "type5_cancel") {//20
			temp_action =	new  AdditionalStateDelegate(actionType5JumpFail);
		} else if(action_kind == "type5_jump") {//18
			temp_action = new  AdditionalStateDelegate(actionType5JumpSuccess);
		} else
			if(action_kind == "type2_cancel") {//5
			temp_action = new  AdditionalStateDelegate(actionType2Cancel);
		} else if(action_kind == "type2_jump") {//7
			temp_action = new  AdditionalStateDelegate(actionType2Jump);
		} else if(action_kind == "type3_cancel") {//11
			temp_action = new  AdditionalStateDelegate(actionType3Cancel);
		} else if(action_kind == "type3_success") {//9
			temp_action = new  AdditionalStateDelegate(actionType3Success);
		} else if(action_kind == "up_floor_end") {//13
			temp_action = new  AdditionalStateDelegate(actionUpFloorEnd);
		} else if(action_kind == "up_floor_fail_end") {//15
			temp_action = new  AdditionalStateDelegate(actionUpFloorFailEnd);
		} else if(action_kind == "type5_before_cancel") {//25
			temp_action = new AdditionalStateDelegate(actionType5BeforeCancel);
		} else if(action_kind == "type5_after_success") {//28
			temp_action = new AdditionalStateDelegate(actionType5AfterSuccess);
		} else if(action_kind == "type5_after_fail") {//29
			temp_action = new AdditionalStateDelegate(actionType5AfterFail);
		} else if(action_kind == "type5_before_success") {//22
			temp_action = new AdditionalStateDelegate(actionType5BeforeSuccess);
		} else if(action_kind == "missionSuccess") {//30
			// A mission result runs immediately only when nothing is queued and FixedUpdate is
			// paused (activity false, as after holdButtonFail). Otherwise it waits in the queue
			// until the current clip ends.
			if(last_action_queue.Count==0 && !activity) {
				temp_action = new  AdditionalStateDelegate(missionSuccess);
			} else {
				last_action_queue.Enqueue(new AdditionalStateDelegate(missionSuccess));
			}
		} else if(action_kind == "missionFail") {//31
			if(last_action_queue.Count==0 && !activity) {
				temp_action = new  AdditionalStateDelegate(missionFail);
			} else {
				last_action_queue.Enqueue(new AdditionalStateDelegate(missionFail));
			}
		} else if(action_kind == "missionLastControll") {//32
			temp_action = new  AdditionalStateDelegate(missionLastControll);
		} else if(action_kind == "missionFirstSuccessControll") {//33
			temp_action = new  AdditionalStateDelegate(missionFirstSuccess);
		} else if(action_kind == "missionFirstFailControll") {//33
			temp_action = new  AdditionalStateDelegate(missionFirstFail);
		} else if(action_kind == "hurdleLineControll") {//17
			temp_action = new  AdditionalStateDelegate(hurdleLine);
		} else if(action_kind == "hurdleLineEndControll") {
			temp_action = new  AdditionalStateDelegate(hurdleLineEnd);
		} else if(action_kind == "holdButtonFail") {
			temp_action = new  AdditionalStateDelegate(holdButtonFail);
		} else if(action_kind == "holdOnSetting") {
			temp_action = new  AdditionalStateDelegate(hurdleHold);
		} else if(action_kind == "holdEndsettig") {
			temp_action = new  AdditionalStateDelegate(hurdleHoldEnd);
		} else if(action_kind == "missionLastSuccess") {
			if(last_action_queue.Count == 0 && !activity) {
				temp_action = new  AdditionalStateDelegate(missionLastSuccess);
			} else {
				last_action_queue.Enqueue(new AdditionalStateDelegate(missionLastSuccess));
			}
		}
		
		temp_action();
		
	}
	
	/// <summary>
	/// The frame-change branch wins; end handling runs only on a tick where the frame is unchanged
	/// and the clip reports its end. At the end, a queued action comes first, then the reserved
	/// one, then runingAction. After a dequeued action the speed is not reapplied, since those
	/// actions set their own.
	/// </summary>
	void FixedUpdate () {
	
		//프레임이 바뀌었을 경우를 체크하여 실행해주는 루틴...프레임이 변경되지 않았을 경우 작업이 진행되지 않음..
		if( activity && current_animation_count != current_animation_object.getCurrentFrame() ) {
			// Stored before the hooks run, so that they compare their frame fields against the new
			// frame.
			current_animation_count = current_animation_object.getCurrentFrame();
			
			changeState();
			additional_action();
			setAnimationSpeed(animation_speed);
		} else if(activity && current_animation_object.getAnimationEnd()) {
		
			
			if(last_action_queue.Count != 0) {
				AdditionalStateDelegate out_action = (AdditionalStateDelegate)last_action_queue.Dequeue();
				
				out_action();
				
			} else {
				
				if(reservated_action == null) {
					if((int)StateType.STATE_MISSION_SUCCESS != current_state) {
						runingAction();
					} else {
						activity = false;
						return;
					}
				} else {
					reservated_action();
				}
				
				setAnimationSpeed(animation_speed);
			}
		}
	}
	
	/// <summary>
	/// Returns to the run state and base enemy speed and clears any reservation. It does not change
	/// the clip; restoreRunAction adds that.
	/// </summary>
	public void runState() {
		if(current_state == (int)StateType._LIKE_TIME3_RUN){
			transform.localPosition =  new Vector3(transform.localPosition.x,transform.localPosition.y+254,transform.localPosition.z);
		}
		current_state = (int)StateType.STATE_RUN;
		hurdle_type = 0;
		
		additional_action = new  AdditionalStateDelegate(runSoundAction);
		enemy_speed_script.restoreSpeed();
		setAnimationSpeed((int)run_state_speed);
		reservated_action = null;
	}
	
	/// <summary>
	/// Checks only the frame number, so it sounds on whatever clip is playing while this hook is
	/// installed.
	/// </summary>
	public void runSoundAction() {
		//4,10일때 효과음 나오도록
		if(4 == current_animation_count || 10 == current_animation_count) {
			audio.PlayOneShot(run_sound);
		}
	}
	
	public void lastAction() {
		setAnimationSpeed(20);
		changeTextureSet("run");
		current_state = (int)StateType.STATE_MISSION_LAST_CONTROLL;
	}
	
	public void lineAction() {
		setAnimationSpeed(10);
		changeTextureSet("hold_line");
		current_state = (int)StateType.STATE_LINE_ANIMATION;
		
	}
	
	/// <summary>
	/// 0 restores the run fallback, 1 selects lastAction, 2 holdAction and 3 lineAction; any other
	/// value leaves the fallback unchanged.
	/// </summary>
	public void runActionChange(int main_run_action_judgment) {
		
		if(main_run_action_judgment == 0) {
			
			
			runingAction = new  AdditionalStateDelegate(restoreRunAction);
		
		} else if(1 == main_run_action_judgment) {//마지막 액션
		
			runingAction = new AdditionalStateDelegate(lastAction);
			
		} else if(2 == main_run_action_judgment) {//홀드 액션
		
			runingAction = new AdditionalStateDelegate(holdAction);
		
		} else if(3 == main_run_action_judgment) {//라인 액션
			
			runingAction = new AdditionalStateDelegate(lineAction);			
			
		}
		
		
	
	}
	
	public void holdAction() {
		setAnimationSpeed(20);
		changeTextureSet("run");
		current_state = (int)StateType.STATE_HOLD;
	}
	
	/// <summary>
	/// Used as the default fallback, so every clip end with nothing queued or reserved resets
	/// state, speed and clip to run.
	/// </summary>
	public void restoreRunAction() {
		runState();
		changeTextureSet("run");
	}
	
	/// <summary>
	/// Changes only the fallback and the state; the playing clip continues until it ends, and from
	/// then on holdAction plays run.
	/// </summary>
	public void hurdleHold() {
		runActionChange(2);
		current_state = (int)StateType.STATE_HOLD;
	}
	
	/// <summary>
	/// Same reset as hurdleLineEnd: fallback, clip, state, footstep hook, enemy speed and run
	/// speed.
	/// </summary>
	public void hurdleHoldEnd() {
		reservated_action = null;
		runActionChange(0);
		changeTextureSet("run");
		current_state = (int)StateType.STATE_RUN;
		hurdle_type = 0;
		additional_action = new  AdditionalStateDelegate(runSoundAction);
		enemy_speed_script.restoreSpeed();
		setAnimationSpeed((int)run_state_speed);
	}
	
	/// <summary>
	/// Picks the per-frame hook for the next clip. An unmatched value keeps the current hook. The
	/// hook stays installed until replaced, for example by runState putting back runSoundAction.
	/// </summary>
	public void setAdditionalAction(speedControlState action_type) {
		
		if(speedControlState._TYPE1_FAIL_WALL_SPEED_CONTROL == action_type) {
			additional_action = new  AdditionalStateDelegate(type1FailWallSpeedControl);
		} else if(speedControlState._TYPE1_SUCCESS_WALL_SPEED_CONTROL == action_type) {
			additional_action = new  AdditionalStateDelegate(type1SuccessWallSpeedControl);
		} else if(speedControlState._TYPE1_FAIL_OBSTACLE_SPEED_CONTROL == action_type) {
			additional_action = new  AdditionalStateDelegate(type1FailObstacleSpeedControl);
		} else if(speedControlState._TYPE1_SUCCESS_OBSTACLE_SPEED_CONTROL == action_type) {
			additional_action = new  AdditionalStateDelegate(type1SuccessObstacleSpeedControl);
		} else if(speedControlState._TYPE2_FAIL_UPFLOOR_SPEED_CONTROL == action_type) {
			additional_action = new  AdditionalStateDelegate(type2FailUpFloorSpeedControl);
		} else if(speedControlState._TYPE2_FAIL_UPFLOOR_END_SPEED_CONTROL == action_type) {
			additional_action = new  AdditionalStateDelegate(type2EndFailUpFloorSpeedControl);
		} else if(speedControlState._TYPE1_SUCCESS_ICE_SPEED_CONTROL == action_type) {
			additional_action = new  AdditionalStateDelegate(type1SuccessIceSpeedControl);
		} else if(speedControlState._TYPE1_FAIL_ICE_SPEED_CONTROL == action_type) {
			additional_action = new  AdditionalStateDelegate(type1FailIceSpeedControl);
		} else if(speedControlState._TYPE2_SUCCESS_UPFLOOR_SPEED_CONTROL == action_type) {
			additional_action = new  AdditionalStateDelegate(type2SuccessUpFloorSpeedControl);
		} else if(speedControlState._MISSION_FAIL_EFFECT_CONTROL == action_type ) {
			additional_action = new  AdditionalStateDelegate(missionFailSpeedControl);
		} else if(speedControlState._TYPE3_UPFLOOR_END_SPEED_CONTROL == action_type ) {
			additional_action = new  AdditionalStateDelegate(upFloorEndSpeedControl);
		} else if(speedControlState._MISSION_SUCCESS_CONTROL == action_type) {
			additional_action = new  AdditionalStateDelegate(missionSuccessControl);
		}
		
	}
	
	/// <summary>
	/// Stores the speed and sends it to the current clip only; a clip chosen later gets it when
	/// FixedUpdate reapplies animation_speed.
	/// </summary>
	public void setAnimationSpeed(int returning_speed) {
		
		animation_speed = returning_speed;
		current_animation_object.setSpeed(animation_speed);
		
	}
	
	public int getAnimationSpeed() {
	
		return animation_speed;
		
		
	}
	
	public uv_animation getCurrentAnimation() {
		
		return current_animation_object;
		
	}
	
	public int getCurrentState() {
		
		return current_state;
	
	}
	
	public void missionSuccessControl() {
		
	}
	
	/// <summary>
	/// Each step needs an exact frame match, and FixedUpdate calls the hook once per frame change,
	/// so each step fires once per pass. With the defaults: frame 1 sets speed 220, frame 29
	/// restores the base plus 8, and frame 37 plays the sound. If two frame fields were equal, only
	/// the earlier branch would fire.
	/// </summary>
	public void type1FailWallSpeedControl() {
		
		if((int)StateType.STATE_TYPE5_JUMP_FAILING == current_state && current_animation_count == decrease_frame_type1_wall_jump_failing) {
			enemy_speed_script.setSpeed(decrease_speed_type1_wall_fail_jump);
			
		} else if((int)StateType.STATE_TYPE5_JUMP_FAILING == current_state && current_animation_count == restore_frame_type1_wall_fail_jump_speed) {
			
			enemy_speed_script.restoreSpeed();
			enemy_speed_script.setSpeed(increase_speed_type1_wall_fail_jump+enemy_speed_script.getEnemyCurrentSpeed());
			
		} else if((int)StateType.STATE_TYPE5_JUMP_FAILING == current_state && current_animation_count == type1_fail_wall_rand_frame) {

			audio.PlayOneShot(type2_rend_sound);
			
		}
		
	}
	
	/// <summary>
	/// With the defaults, frame 21 sets the base speed plus 70, and frame 29 plays the sound.
	/// </summary>
	public void type1SuccessWallSpeedControl() {
		
		
		
		if((int)StateType.STATE_TYPE5_JUMP_SUCCESSING == current_state && current_animation_count == restore_frame_type1_wall_success_jump_speed) {
			enemy_speed_script.restoreSpeed();
			enemy_speed_script.setSpeed(increase_speed_type1_wall_success_jump+enemy_speed_script.getEnemyCurrentSpeed());
			
		} else if((int)StateType.STATE_TYPE5_JUMP_SUCCESSING == current_state && current_animation_count == type1_success_wall_rand_frame) {
		
			audio.PlayOneShot(type2_rend_sound);
		}
		
		
	}
	
	/// <summary>
	/// Branch order differs from the field order. With the defaults: frame 1 sets speed 7, frame 20
	/// restores the base plus 40, and frame 28 plays the sound.
	/// </summary>
	public void type1FailObstacleSpeedControl() {
		
		if((int)StateType.STATE_TYPE2_JUMP_FAILING == current_state && current_animation_count == restore_frame_type1_obstacle_fail_jump_speed) {
			
			enemy_speed_script.restoreSpeed();
			enemy_speed_script.setSpeed(increase_speed_type1_obstacle_fail_jump+enemy_speed_script.getEnemyCurrentSpeed());
			
		} else if((int)StateType.STATE_TYPE2_JUMP_FAILING == current_state && current_animation_count == decrease_frame_type1_obstacle_fail_jump) {
			
		
			enemy_speed_script.setSpeed(decrease_speed_type1_obstacle_fail_jump);
			
			
		} else if((int)StateType.STATE_TYPE2_JUMP_FAILING == current_state && current_animation_count == type1_fail_obstacle_rand_frame) {

			audio.PlayOneShot(type2_rend_sound);
		}
		
	}
	
	/// <summary>
	/// Adds 7 to the current speed at frame 5, plays the sound at 12 and restores the base at 17,
	/// all in STATE_TYPE2_JUMP_SUCCESSING.
	/// </summary>
	public void type1SuccessObstacleSpeedControl() {
		
		if((int)StateType.STATE_TYPE2_JUMP_SUCCESSING == current_state && current_animation_count == increase_frame_type1_obstacle_success_jump) {
			
			enemy_speed_script.setSpeed(increase_speed_type1_obstacle_success_jump+enemy_speed_script.getEnemyCurrentSpeed());
			
		} else if((int)StateType.STATE_TYPE2_JUMP_SUCCESSING == current_state && current_animation_count == restore_frame_type1_obstacle_success_jump_speed) {

			enemy_speed_script.restoreSpeed();
	
		} else if((int)StateType.STATE_TYPE2_JUMP_SUCCESSING == current_state && current_animation_count == type1_success_obstacle_rand_frame) {

			audio.PlayOneShot(type2_rend_sound);
			
		}
		
	}
	
	/// <summary>
	/// With the defaults: speed 8 at frame 8, and the base speed back at frame 47 of the failing
	/// clip.
	/// </summary>
	public void type2FailUpFloorSpeedControl() {
		
		if((int)StateType.STATE_TYPE3_JUMP_FAILING == current_state && current_animation_count == restore_frame_type2_upfoor_fail_jump_speed) {
			
			enemy_speed_script.restoreSpeed();
		
		} else if((int)StateType.STATE_TYPE3_JUMP_FAILING == current_state && current_animation_count == decrease_frame_type2_upfoor_fail_jump) {
			
			enemy_speed_script.setSpeed(decrease_speed_type2_upfoor_fail_jump);
			
		}
		
	}
	
	/// <summary>
	/// Only restores the base speed, at frame 32 of STATE_TYPE3_JUMPPING.
	/// </summary>
	public void type2SuccessUpFloorSpeedControl() {
		
		if((int)StateType.STATE_TYPE3_JUMPPING == current_state && current_animation_count == restore_frame_type2_upfoor_success_jump_speed) {
			
			enemy_speed_script.restoreSpeed();
		
		}
		
	}
	
	/// <summary>
	/// Stops the enemy at frame 5 and restores it at frame 11, while in STATE_TYPE1_FAILING.
	/// </summary>
	public void type1FailIceSpeedControl() {
		
		if((int)StateType.STATE_TYPE1_FAILING == current_state && current_animation_count == type1_fail_ice_jump_speed_control_frame) {
			
			enemy_speed_script.setSpeed(0);
		
		} else if((int)StateType.STATE_TYPE1_FAILING == current_state && current_animation_count == type1_fail_ice_jump_restore_speed_control_frame) {
			
			enemy_speed_script.restoreSpeed();
			
			
		}
		
	}
	
	/// <summary>
	/// Raises the speed once, at frame 1 of STATE_TYPE1_JUMPING; nothing here restores it.
	/// </summary>
	public void type1SuccessIceSpeedControl() {
		
		if((int)StateType.STATE_TYPE1_JUMPING == current_state && current_animation_count == type1_success_ice_jump_speed_control_frame) {
			
			enemy_speed_script.setSpeed(increase_speed_type1_jump_success+enemy_speed_script.getEnemyCurrentSpeed());
			
		} 
		
	}
	
	/// <summary>
	/// Frames 3 and 8 do the same thing: restore the speed that missionFail set to 0, and set the
	/// clip speed to 10.
	/// </summary>
	public void missionFailSpeedControl() {
		
		if((int)StateType.STATE_MISSION_FAIL == current_state && current_animation_count == 3) {
			
			enemy_speed_script.restoreSpeed();
			setAnimationSpeed((int)ani_speed_ch_type5_after_cancel);
		
		} else if((int)StateType.STATE_MISSION_FAIL == current_state && current_animation_count == 8) {
			
			enemy_speed_script.restoreSpeed();
			setAnimationSpeed((int)ani_speed_ch_type5_after_cancel);
		
		}
		
	}	
	
	/// <summary>
	/// Only plays the sound, at frame 14 of STATE_TYPE4_JUMPPING.
	/// </summary>
	public void upFloorEndSpeedControl() {
		
		if((int)StateType.STATE_TYPE4_JUMPPING == current_state && current_animation_count == type2_upfloor_rand_frame) {

			audio.PlayOneShot(type2_rend_sound);
			
		}
		
	}
	
	/// <summary>
	/// Stops the enemy at frame 1 of STATE_TYPE4_FAIL_JUMPPING and restores it at frame 19.
	/// </summary>
	public void type2EndFailUpFloorSpeedControl() {
		if((int)StateType.STATE_TYPE4_FAIL_JUMPPING == current_state && current_animation_count == stop_frame_type2_downfoor_fail_jump ) {
			enemy_speed_script.setSpeed(0);
			
		} else if((int)StateType.STATE_TYPE4_FAIL_JUMPPING == current_state && current_animation_count == restore_frame_type2_downfoor_fail_jump) {
			
			enemy_speed_script.restoreSpeed();
			
		}
		
	}
	
	/// <summary>
	/// Pauses FixedUpdate and the clip, keeping the speed for itemInventoryDisabled. A second call
	/// before that would save 0 over the kept speed.
	/// </summary>
	public void itemInventoryActivity() {
		
		activity = false;
		save_animation_speed = animation_speed;
		setAnimationSpeed(0);
		current_animation_object.setSpeed(animation_speed);
	}
	
	/// <summary>
	/// Resumes FixedUpdate and gives the clip back the speed saved by itemInventoryActivity.
	/// </summary>
	public void itemInventoryDisabled() {
		
		activity = true;
		animation_speed = (int)save_animation_speed;
		setAnimationSpeed(animation_speed);
		current_animation_object.setSpeed(animation_speed);
	}
	
	/// <summary>
	/// Returns the same value as getCurrentState.
	/// </summary>
	public int getState() {
		return current_state;
	}
	
}
