using UnityEngine;
using System.Collections;

/** 
 * @brief CharacterActionManager 클래스
 * @philosophy
 * <pre>
 * 이 클래스는 캐릭터의 움직임을 담당하는 클래스이다. 10개의 스타드 상태에 대한 인자가 
 * 정의되어져 있슴으로 어떤 상태의 변환은 여기에서 한다. 이 클래스에서는 캐릭터의 움직임이라는 개념으로만 보고,
 * 사운드의 출력이나 카메라의 움직임 등에 대한 직접 처리는 하지 않지만. 다른 상황으로 전달할 수 있는 역할을 수행한다. 
 * 또한 위에서 언급한 카메라가 움직이는 시간과 사운드가 발생하는 시간을 프레임값으로 설정할 수 있다. 
 * 즉, 캐릭터의 맥스, 최소높이와, 움직이는 속도도 설정할 수 있다.
 * </pre>
 */
[System.Serializable]
public class CharacterActionManager : MonoBehaviour{
	public AudioClip jump1_sound; /**< 효과 사운드  */
	public AudioClip jump2_sound; /**< 효과 사운드  */
	public AudioClip ice_fail_sound; /**< 얼음 사운드 */
	/// <summary>
	/// This sets the spare slots in animation_objects, one for each distinct animation name loaded
	/// from Resources.
	/// </summary>
	public int animations_prefab_total_number; /**< 에디터에서 관리하는 애니매이션 개수 */
	public AudioClip type2_rend_sound; /**< 효과 사운드  */
	public view_move_camera camera_view;	/**< 효과로써의 카메라 */
	
	/// <summary>
	/// The dashed string fields only act as divider rows in the Inspector. Nothing in this class
	/// reads them.
	/// </summary>
	public string CHAR_EFFECT = "----------------------------------"; /**< @brief 캐릭터에서 발생하는 각종 효과 */
	public GameObject jump_ice_effect;	/**< @brief 캐릭터의 얼음판 위에서 성공했을 때 발생하는 이펙트 이미지 */
	public GameObject jump_ice_second_effect;	/**< @brief 캐릭터의 얼음판 위에서 성공했을 때 발생하는 이펙트 이미지 2 */
	public GameObject jump_ice_fail_effect;	/**< @brief 캐릭터의 얼음판 위에서 실패했을 때 발생하는 이펙트 이미지 1 */
	public GameObject jump_ice_fail_second_effect;	/**< @brief 캐릭터의 얼음판 위에서 실패했을 때 발생하는 이펙트 이미지 2*/
	public GameObject jump_obstacle_effect;	/**< @brief 캐릭터의 장애물 위에서 성공했을 때 발생하는 이펙트 이미지 1 */
	public GameObject jump_obstacle_second_effect;	/**< @brief 캐릭터의 장애물 위에서 성공했을 때 발생하는 이펙트 이미지 2*/
	public GameObject jump_obstacle_fail_effect;	/**< @brief 캐릭터의 장애물 위에서 실패했을 때 발생하는 이펙트 이미지 1 */
	public GameObject jump_obstacle_fail_second_effect;	/**< @brief 캐릭터의 장애물 위에서 실패했을 때 발생하는 이펙트 이미지 2*/
	public GameObject jump_wall_effect;	/**< @brief 캐릭터의 벽에서 성공했을 때 발생하는 이펙트 이미지 1 */
	public GameObject jump_wall_second_effect;	/**< @brief 캐릭터의 벽에서 성공했을 때 발생하는 이펙트 이미지 2 */
	public GameObject jump_wall_fail_effect;	/**< @brief 캐릭터의 벽에서 실패했을 때 발생하는 이펙트 이미지 1 */
	public GameObject jump_wall_fail_second_effect;	/**< @brief 캐릭터의 벽에서 실패했을 때 발생하는 이펙트 이미지 2 */
	public GameObject jump_upfloor_effect;	/**< @brief 캐릭터의 높은 곳으로 올라갈 때의 이펙트 이미지 1 */
	public GameObject jump_upfloor_second_effect;	/**< @brief 캐릭터의 높은 곳으로 올라갈 때의 이펙트 이미지 2*/
	public GameObject jump_upfloor_fail_effect;	/**< @brief 캐릭터의 높은 곳에서 끝낼 때의 이펙트 이미지 1 */
	public GameObject jump_upfloor_fail_second_effect;	/**< @brief 캐릭터의 높은 곳에서 끝낼 때의 이펙트 이미지 2 */
	public GameObject jump_downfloor_effect;	/**< @brief 캐릭터의 낮은 곳으로 내려갈 때의 이펙트 이미지 1 */
	public GameObject jump_downfloor_second_effect;	/**< @brief 캐릭터의 낮은 곳으로 내려갈 때의 이펙트 이미지 2*/
	public GameObject jump_downfloor_fail_effect;	/**< @brief 캐릭터의 낮은 곳에서 끝낼 때의 이펙트 이미지 1 */
	public GameObject jump_downfloor_fail_second_effect;	/**< @brief 캐릭터의 낮은 곳에서 끝낼 때의 이펙트 이미지 2 */
	public GameObject bulletTime_before_effect;	/**< @brief 불릿타임을 발동할 때의 이펙트 이미지 1  */
	public GameObject bulletTime_before_two_effect;	/**< @brief 불릿타임을 발동할 때의 이펙트 이미지 2  */
	public GameObject bulletTime_before_three_effect;	/**< @brief 불릿타임을 발동할 때의 이펙트 이미지 3  */
	public GameObject bulletTime_before_four_effect;	/**< @brief 불릿타임을 발동할 때의 이펙트 이미지 4  */
	public GameObject bulletTime_before_fail_effect;	/**< @brief 불릿타임을 발동할 때의 이펙트 이미지 5 */
	public GameObject bulletTime_before_fail_two_effect;	/**< @brief 불릿타임을 발동할 때의 이펙트 이미지 6 */
	public GameObject bulletTime_before_fail_three_effect;	/**< @brief 불릿타임을 발동할 때의 이펙트 이미지 7 */
	public GameObject bulletTime_after_effect;	/**< @brief 불릿타임이 끝났을 때의 이펙트 이미지 1 */
	public GameObject bulletTime_after_second_effect;	/**< @brief 불릿타임이 끝났을 때의 이펙트 이미지 2 */
	public GameObject bulletTime_after_fail_effect;	/**< @brief 불릿타임을 발동할 때의 이펙트 이미지 1 */
	public GameObject bulletTime_after_fail_second_effect;	/**< @brief 불릿타임을 발동할 때의 이펙트 이미지 2 */
	public GameObject last_suc_effect;	/**< @brief 미션을 끝냈을 때의 이펙트 이미지 */
	
	public string HURDLE_SPEED_SETTING = "----------------------------------";	/**< @brief 각종 인자에 대한 설정을 할 수 있다 */
	public float increase_speed_type1_jump_success = 4;	/**< @brief 얼음을 밟았을 때 속도가 증가하는 양 */
	public string HURDLE_TYPE1_WALL = "----------------------------------";	/**< @brief 벽에서 실패 혹은 성공했을 때의 속도를 얼마만큼 증가시킬 것인가에 대한 설정이다. */
	public float increase_speed_type1_wall_success_jump = 70;	/**< @brief 벽을 타고 넘어 갔을 때 속도가 증가하는 양 */
	public float decrease_speed_type1_wall_fail_jump = 220;	/**< @brief 벽에 부딪히고 속도가 감소하는 양 */
	public float increase_speed_type1_wall_fail_jump = 8;	/**< @brief 벽에 부딪힌 후속도가 증가하여 원상복귀되는 양 */
	
	public string HURDLE_TYPE1_OBSTACLE = "----------------------------------";	/**< @brief 장애물에서 떨어질 때 얼마만큼의 속도가 주어지는지에 대한 설정이다. */
	public float increase_speed_type1_obstacle_success_jump = 7;	/**< @brief 장애물에서 성공했을 때 속도가 증가하는 양이다. */
	public float increase_speed_type1_obstacle_fail_jump = 40;	/**< @brief 장애물 실패 후 속도가 증가하는 양이다. */
	public float decrease_speed_type1_obstacle_fail_jump = 7;	/**< @brief 장애물에 실패한 후 속도가 감소하는 양이다 .*/
	
	
	public string HURDLE_TYPE2_UPFOOR = "----------------------------------";	/**< @brief 캐릭터가 내려오지 못했을 때 속도가 얼마만큼 감소되는지에 대한 설정이다 */
	public float decrease_speed_type2_upfoor_fail_jump = 8;	/**< @brief 위의 바닥에 올라갔다가 실패하고 내려왔을 때 속도의 감소되는 양 */
	
	public string HURDLE_TYPE2_DOWNFOOR = "----------------------------------";	/**< @brief 캐릭터가 내려가지 못했을 때 속도가 어떻게 설정되는지에 대한 설정이다 */
	public int stop_frame_type2_downfoor_fail_jump = 1; /*다운실패후 중지 프레임*/	/**< @brief 캐릭터가 내려가지 못했을 때 잠시동안 속도가 0 이 되었다가 다시 복귀되는 시간 정보 */
	public int restore_frame_type2_downfoor_fail_jump = 19; /*다운실패후 속도복구 프레임*/	/**< @brief 캐릭터가 복귀에 올라가지 못 했을 때 잠시동안 속도가 0 이 되었다가 다시 복귀되는 시간중 실제로 다시 복귀되는 시간 정보 */
	
	/// <summary>
	/// Every frame value below is compared with uv_animation.getCurrentFrame, so these are
	/// animation frame indices, not FixedUpdate ticks.
	/// </summary>
	public string HURDLE_SETTING_FRAME = "----------------------------------";	/**< @brief 어떠한 상황에서 어느 정도의 시간이 지나면 속도가 감소 혹은 증가하게 되는지에 대한 설정이다 */
	public int decrease_frame_type2_upfoor_fail_jump = 8;	/**< @brief 위의 바닥에 올라갔다가 실패하고 내려왔을 때 얼마만큼의 시간후 속도가 감소하는지에 대한 설정이다 */
	public int decrease_frame_type1_wall_jump_failing = 1;	/**< @brief 벽에서 실패하고 난 후 속도가 다시 감소하게 되는 시간에 대한 설정이다 */
	public int increase_frame_type1_obstacle_success_jump = 5;	/**< @brief 장애물에서 성공한 후 다시 속도가 증가하게 되는 시간에 대한 설정이다 */
	public int decrease_frame_type1_obstacle_fail_jump = 1;	/**< @brief 장애물에서 실패한 후 다시 속도가 감소하게 되는 시간에 대한 설정이다.*/
	public int restore_frame_type1_obstacle_fail_jump_speed = 20;	/**< @brief 장애물에서 실패한후 속도가 증가하는 시간관련 설정이다 */
	public int restore_frame_type1_obstacle_success_jump_speed = 17;	/**< @brief 장애물에서 성공한 후 속도가 증가하는 시간관련 설정이다 */
	public int restore_frame_type2_upfoor_fail_jump_speed = 47;	/**< @brief 위의 바닥에 올라갔다가 실패하고 내려왔을 때 얼마후에 속도가 증가하는가에 대한 설정이다 */
	public int restore_frame_type2_upfoor_success_jump_speed = 32;	/**< @brief 위의 바닥에 올라갔다가 성공하고 내려왔을 때 얼마후에 속도가 증가하는가에 대한 설정이다 */
	public int restore_frame_type1_wall_success_jump_speed = 21;	/**< @brief 벽에서 성공한 후 복구되는 시간 */
	public int restore_frame_type1_wall_fail_jump_speed = 29;	/**< @brief 벽에서 실패한 후 복구되는 시간 */
	public int restore_frame_type5_after_jump_success = -23; 	/**< @brief 불릿타임 후 점프 성공해서 다시 런닝으로 돌아오는 시간과 관련된 설정이다.*/
	
	public int type1_success_ice_jump_speed_control_frame = 1;	/**< @brief 얼음판에서 성공하고 난 후 속도를 증가시키는 시간 */
	public int type1_fail_ice_jump_speed_control_frame = 5;	/**< @brief 얼음판에서 실패하고 난 후 속도를 감소시키는 시간 */
	public int type1_fail_ice_jump_restore_speed_control_frame = 11;	/**< @brief 얼음판에서 실패하고 난 후 속도가 다시 복구되는 시간 */
	public int start_frame_type5_jump_failing_bullettiming = 5;	/**< @brief 불릿 타임상태에서 바닥 점프 후 실패했을 때 바닥 점프 상태로 이행하기 시작하는 시간 */
	public int game_success_frame = 13;	/**< @brief 미션을 목표를 하는 데 성공했을 때 보고 있는 카메라를 확인하는 시간 */
	
	public string EFFECT_FRAME_SET = "----------------------------------";	/**< @brief 각종 이펙트가 발생하는 시간 설정 */
	public int type1_effect_ice_suc_effect_frame = 4;	/**< @brief 얼음판에서 성공했을 때 이펙트가 발생하는 시간 */
	public int type2_effect_ice_suc_second_effect_frame = 4;	/**< @brief 얼음판에서 성공했을 때 이펙트가 발생하는 시간 */
	public int type1_effect_ice_fail_effect_frame = 4;	/**< @brief 얼음판에서 실패했을 때 이펙트가 발생하는 시간 */
	public int type1_effect_ice_fail_second_effect_frame = 4;	/**< @brief 얼음판에서 실패했을 때 이펙트가 발생하는 시간 */
	public int type1_effect_suc_obstacle_frame = 5;	/**< @brief 장애물에서 성공했을 때 이펙트가 발생하는 시간 */
	public int type1_effect_suc_second_obstacle_frame = 5;	/**< @brief 장애물에서 성공했을 때 이펙트가 발생하는 시간 */
	public int type1_effect_fail_obstacle_frame = 5;	/**< @brief 장애물에서 실패했을 때 이펙트가 발생하는 시간 */
	public int type1_effect_fail_second_obstacle_frame = 5;	/**< @brief 장애물에서 실패했을 때 이펙트가 발생하는 시간 */
	public int type1_effect_suc_wall_frame = 5;	/**< @brief 벽에서 성공했을 때 이펙트가 발생하는 시간 */
	public int type1_effect_suc_second_wall_frame = 5;	/**< @brief 벽에서 성공했을 때 이펙트가 발생하는 시간 */
	public int type1_effect_fail_wall_frame = 5;	/**< @brief 벽에서 실패했을 때 이펙트가 발생하는 시간 */
	public int type1_effect_fail_second_wall_frame = 5;	/**< @brief 벽에서 실패했을 때 이펙트가 발생하는 시간 */
	public int type1_effect_suc_last_frame = 5;	/**< @brief 미션을 성공시켰을 때 이펙트가 발생하는 시간 */
	public int type1_effect_fail_last_frame = 5;	/**< @brief 미션을 실패했을 때 이펙트가 발생하는 시간 */
	public int type2_effect_suc_upfloor_frame = 5;	/**< @brief 위로 올라갔을 때 이펙트가 발생하는 시간 */
	public int type2_effect_suc_second_upfloor_frame = 5;	/**< @brief 위로 올라갔을 때 이펙트가 발생하는 시간 */
	public int type2_effect_fail_upfloor_frame = 5;	/**< @brief 위로 올랐다가 바닥에 닿았을 때 이펙트가 발생하는 시간 */
	public int type2_effect_fail_second_upfloor_frame = 5;	/**< @brief 위로 올랐다가 바닥에 닿았을 때 이펙트가 발생하는 시간 */
	public int type2_effect_suc_downfloor_frame = 5;	/**< @brief 아래에서 성공했을 때 이펙트가 발생하는 시간 */
	public int type2_effect_suc_second_downfloor_frame = 5;	/**< @brief 아래에서 성공했을 때 이펙트가 발생하는 시간 */
	public int type2_effect_fail_downlfoor_frame = 5;	/**< @brief 아래에서 실패했을 때 이펙트가 발생하는 시간 */
	public int type2_effect_fail_second_downlfoor_frame = 5;	/**< @brief 아래에서 실패했을 때 이펙트가 발생하는 시간 */
	public int type3_bullet_before_success_effect_one = 4;	/**< @brief 불릿타임 중 성공했을 때 이펙트가 발생하는 시간 */
	public int type3_bullet_before_success_effect_two = 4;	/**< @brief 불릿타임 중 성공했을 때 이펙트가 발생하는 시간 */
	public int type3_bullet_before_success_effect_three = 4;	/**< @brief 불릿타임 중 성공했을 때 이펙트가 발생하는 시간 */
	public int type3_bullet_before_success_effect_four = 4;	/**< @brief 불릿타임 중 성공했을 때 이펙트가 발생하는 시간 */
	public int type3_bullet_before_fail_effect_one = 4;	/**< @brief 불릿타임 중 실패했을 때 이펙트가 발생하는 시간 */
	public int type3_bullet_before_fail_effect_two = 4;	/**< @brief 불릿타임 중 실패했을 때 이펙트가 발생하는 시간 */
	public int type3_bullet_before_fail_effect_three = 4;	/**< @brief 불릿타임 중 실패했을 때 이펙트가 발생하는 시간 */
	public int type3_bullet_after_success_effect_one = 4;	/**< @brief 불릿타임 모드가 끝났을 때의 이펙트가 발생하는 시간  */
	public int type3_bullet_after_success_effect_two = 4;	/**< @brief 불릿타임 모드가 끝났을 때의 이펙트가 발생하는 시간 */
	public int type3_bullet_after_fail_effect_one = 4;	/**< @brief 불릿타임 모드가 끝났을 때의 이펙트가 발생하는 시간 */
	public int type3_bullet_after_fail_effect_two = 4;	/**< @brief 불릿타임 모드가 끝났을 때의 이펙트가 발생하는 시간 */
	
	public string HURDLE_SETTING_CAMERA = "----------------------------------";	/**< @brief 각종 카메라 이벤트가 발생할 때 대한 설정이다 */
	public int type1_fail_wall_camera_up_frame = 12;	/**< @brief 벽에서 실패했을 때 위로 카메라가 올라가는 시간 */
	public int type1_fail_wall_camera_down_frame = 30;	/**< @brief 벽에서 실패했을 때 아래로 카메라가 내려오는 시간 */
	public float type1_fail_wall_camera_max_position_y = 200;	/**< @brief 벽에서 실패했을 때 올라간 카메라가 멈추는 위치 */
	public float type1_fail_wall_camera_move_speed = 280;	/**< @brief 벽에서 실패했을 때 올라가는 카메라의 속도 */
	public int type2_fail_upfloor_camera_up_frame = 12;	/**< @brief 위로 올라갔다가 실패했을 때 카메라가 올라가는 시간 */
	public int type2_success_upfloor_camera_up_frame = 12;	/**< @brief 위로 올라갔다가 성공했을 때 카메라가 올라가는 시간 */
	public int type2_upfloor_camera_down_frame = 6;	/**< @brief 위로 올라갔을 때 아래로 내려오는 시간 */
	public float type2_upfloor_camera_max_position_y = 200;	/**< @brief 위로 올라갔을 때 올라간 카메라가 멈추는 위치 */
	public float type2_upfloor_camera_move_speed = 140;	/**< @brief 위로 올라갔을 때 올라가는 카메라의 속도 */
	public float type2_upfloor_camera_down_move_speed = 260;	/**< @brief 위로 올라갔을 때 내려가는 카메라의 속도 */
	public int type1_success_wall_camera_up_frame = 4;	/**< @brief 벽에서 성공했을 때 위로 카메라가 올라가는 시간 */
	public int type1_success_wall_camera_down_frame = 20;	/**< @brief 벽에서 성공했을 때 아래로 카메라가 내려오는 시간 */
	public float type1_success_wall_camera_max_position_y = 170;	/**< @brief 벽에서 성공했을 때 위로 카메라가 올라가는 위치 */
	public float type1_success_wall_camera_move_speed = 280;	/**< @brief 벽에서 성공했을 때 위로 카메라가 올라가는 속도 */
	public int type1_fail_obstacle_camera_up_frame = 10;	/**< @brief 장애물에서 실패했을 때 위로 카메라가 올라가는 시간 */
	public int type1_fail_obstacle_camera_down_frame = 24;	/**< @brief 장애물에서 실패했을 때 아래로 카메라가 내려오는 시간 */
	public float type1_fail_obstacle_camera_max_position_y = 160;	/**< @brief 장애물에서 실패했을 때 위로 카메라가 올라가는 위치 */
	public float type1_fail_obstacle_camera_move_speed = 160;	/**< @brief 장애물에서 실패했을 때 위로 카메라가 올라가는 속도 */
	public float type1_fail_obstacle_camera_down_move_speed = 280;	/**< @brief 장애물에서 실패했을 때 아래로 카메라가 내려오는 속도 */
	public int type1_success_obstacle_camera_up_frame = 2;	/**< @brief 장애물에서 성공했을 때 위로 카메라가 올라가는 시간 */
	public int type1_success_obstacle_camera_down_frame = 10;	/**< @brief 장애물에서 성공했을 때 아래로 카메라가 내려오는 시간 */
	public float type1_success_obstacle_camera_max_position_y = 160;	/**< @brief 장애물에서 성공했을 때 위로 카메라가 올라가는 위치 */
	public float type1_success_obstacle_camera_move_speed = 160;	/**< @brief 장애물에서 성공했을 때 위로 카메라가 올라가는 속도 */
	
	
	public string HURDLE_SETTING_SOUND_FRAME = "----------------------------------";	/**< @brief 각종 사운드가 발생하는 상황에 발생하는 시간 설정 */
	public int type1_ice_before_frame = 2;	/**< @brief 얼음판에서 뛰어오를 때 사운드 발생하는 시간 */
	public int type1_ice_frame = 5;	/**< @brief 얼음판에서 떨어질 때 사운드 발생하는 시간 */
	public int type1_fail_ice_before_frame = 2;	/**< @brief 실패해서 바로 떨어질 때 날아오르는 사운드 발생하는 시간 */
	public int type1_fail_ice_frame = 8;	/**< @brief 실패해서 바로 떨어졌을 때 사운드 발생하는 시간 */
	public int type1_fail_wall_rand_frame = 20;	/**< @brief 벽을 뛰어넘을 떄 사운드 발생하는 시간 */
	public int type1_fail_before_wall_rand_frame = 2;	/**< @brief 벽을 뛰어넘을 때 날아오르는 사운드가 발생하는 시간 */
	public int type1_success_wall_rand_frame = 2;	/**< @brief 벽을 성공해서 뛰어넘을 때 날아오니는 사운드가 발생하는 시간 */
	public int type1_success_before_wall_rand_frame = 16;	/**< @brief 벽을 성공해서 뛰어넘을 때 사운드 발생하는 시간 */
	public int type1_fail_obstacle_rand_frame = 16;	/**< @brief 장애물에서 떨어질 때 사운드 발생하는 시간 */
	public int type1_fail_before_obstacle_rand_frame = 2;	/**< @brief 장애물에서 올라갈 때 사운드 발생하는 시간 */
	public int type1_success_obstacle_rand_frame = 8;	/**< @brief 장애물에서 성공해서 떨어질 때 사운드 발생하는 시간 */
	public int type1_success_before_obstacle_rand_frame = 2;	/**< @brief 장애물에서 성공해서 오를 때 사운드 발생하는 시간 */
	public int type2_downfloor_success_rand_frame = 8;	/**< @brief 성공해서 아래로 내려갈 때 사운드 발생하는 시간 */	
	public int type2_downfloor_fail_rand_frame = 13;		/**< @brief 실패해서 아래로 내려갈 때 사운드 발생하는 시간 */	
	public int type2_upfloor_success_frame = 5;			/**< @brief 성공해서 위로 올라갈 때 사운드 발생하는 시간 */	
	public int type2_upfloor_fail_frame = 5;				/**< @brief 실패해서 위로 올라갈 때 사운드 발생하는 시간 */	
	
	private int animation_speed;	/**< @brief 에니매이션 속도 */
	private const float run_state_speed = 20;	/**< @brief 뛰고 있는 상황에 대한 에니매이션 속도 */
	private const float ani_speed_ch_type1_jump = 10;	/**< @brief 얼음판 점프중일 때 에니매이션 속도를 설정 */
	private const float ani_speed_ch_type1_cancel = 10;	/**< @brief 실패했을 때 얼음판의 에니매이션 속도를 설정 */
	private const float ani_speed_ch_type2_jump_cancel= 10;	/**< @brief 실패했을 때 upfloor, downfloor의 에니매이션 속도를 설정 */
	private const float ani_speed_ch_type2_jump_success = 10;	/**< @brief 위에서 성공했을 때 upfloor, downfloor의 에니매이션 속도를 설정 */
	private const float ani_speed_ch_type3_jump_success = 10;	/**< @brief 불릿타임 모드일 때 성공했을 때 upfloor, downfloor의 에니매이션 속도를 설정 */
	private const float ani_speed_ch_type3_jump_cancel = 10;	/**< @brief 불릿타임 모드일 때 실패했을 때 upfloor, downfloor의 에니매이션 속도를 설정 */
	private const float ani_speed_ch_type4_jump = 10;	/**< @brief wall or obstacle의 에니매이션 속도를 설정 */
	private const float ani_speed_ch_type5_jump_success = 10;	/**< @brief 불릿타임 모드에서 바닥을 성공했을 때 에니매이션 속도를 설정 */
	private const float ani_speed_type5_jump_fail = 10;	/**< @brief 불릿타임 모드에서 바닥을 실패했을 때 에니매이션 속도를 설정 */
	private const float ani_speed_ch_type5_after_cancel = 10;	/**< @brief 불릿타임 모드에서 끝났을 때 에니매이션 속도를 설정 */
	
	/// <summary>
	/// Only one frame hook is installed at a time. Each setter replaces the previous one, and it is
	/// called once per new animation frame.
	/// </summary>
	private System.Action additional_action = null; /**< @brief 캐릭터의 에니매이션에서 어떤 상황에 따라 영향을 주기위한 동작 */
	private System.Action runingAction = null;	/**< @brief 캐릭터의 상태가 경우 달려가는 경우의 동작 */
	private int current_animation_count; /**< @brief 현재 캐릭터 프레임 개수 */
	private int current_state;	/**< @brief 캐릭터의 현재 상태 */
	private GameObject current_collided_hurdle; /**< @brief 마지막으로 충돌한 게임 오브젝트 정보 */
	private Vector3 first_position; /**< @brief 캐릭터가 처음 위치한 위치 정보*/
	private Vector3 first_scale; /**< @brief 캐릭터 사이즈 정보 */
	private GameObject gesture_start_area; /**< @brief 게임 영역 정보 */
	private float gesture_time_at_current_control; /**< @brief 에니매이션이 대기중일 때의 경과시간  */
	private bool gesture_result;	/**< @brief 제스쳐 결과 */
	private float previous_time; /**< @brief 이전에 경과한 시간 */
	/// <summary>
	/// When non-null, this runs at the next animation end in place of runingAction. A null value
	/// means no reservation.
	/// </summary>
	private System.Action reservated_action;    /**< @brief 캐릭터가 동작한 후 예약되어있는 동작 */
	private int hurdle_type;   /**< @brief 캐릭터 얼음판, 벽, 점프, 장애물 등 속성값 */
	private float current_control_time; /**< @brief 발동된 후 어느정도 시간이 지났는지에 대한 정보 */
	
	private float bullttime_before_frame;	/**< @bullttime 발동되기 전 프레임 */
	private float decrease_speed;	/**< @brief 캐릭터 속도 감소값 */
	
	private bool activity;	/**< @brief 캐릭터 상태 */
	
	private GameObject effect_manager_; /**< @brief 효과 관리자 게임 오브젝트 */
	private float ratio_animation; /**< @brief 에니매이션 비율*/
	private uv_animation current_animation_object; /**< @brief 현재 에니매이션 오브젝트 */
	private uv_animation[] animation_objects; /**< @brief 에니매이션 오브젝트 정보 배열 */
	private BackgroundManager move_script; /**< @brief 캐릭터를 제외한 다른 배경 관리자이다 */
	private char_move char_moving_speed; /**< @brief 캐릭터의 초당 속도 정보 */
	private float save_animation_speed; /**< @brief 에니매이션 관람 정보 */
	private int index_number_animation; /**< @brief 에니매이션 프레임 위치 정보 */
	/// <summary>
	/// This holds System.Action values in a non-generic Queue, so each entry is cast back when
	/// dequeued.
	/// </summary>
	private Queue last_action_queue; /**< @brief 에니매이션 액션 연결 가능성 여부 */
	private GameObject sound_manager; /**< @brief 캐릭터에 관련된 사운드 발생 객체 */
	
	
	public GameObject type1_fail_ice_effect_object;
	
	/**
	 * @fn CharacterActionManager()
	 * @brief 캐릭터 에니매이션 매니저 생성자
	*/
	public CharacterActionManager(){
		// Every delegate gets a no-op value before Start, so a call that arrives early invokes
		// something rather than null.
		additional_action = dummy_function;
		runingAction = dummy_function;
		reservated_action = dummy_function;
		activity = true;
	}
	
	/**
	 * @fn void dummy_function()
	 * @brief 아무것도 하지 않는 더미 함수
	*/
	public virtual void dummy_function(){		
	}
	
	/**
	 * @fn void Start()
	 * @brief start 함수
	*/
	public virtual void Start() {
		sound_manager = GameObject.Find ("/sound_manager");
		
		System.GC.Collect();
		
		last_action_queue = new Queue ();
		
		GameObject background_manager = GameObject.Find("background_manager");
		// Objects named background_manager and CharacterManager must exist when Start runs. A
		// failed Find gives null, and the component lookup then throws.
		move_script = (BackgroundManager)background_manager.GetComponent(typeof(BackgroundManager));
		
		GameObject character_manager = GameObject.Find("CharacterManager");
		char_moving_speed = character_manager.GetComponent(typeof(char_move)) as char_move;
		// This scales the run animation with the movement speed. If getDefaultSpeed() returned
		// 400, the ratio is 0.05, and a total_increase_speed of 100 adds 5 to the base run speed
		// of 20.
		ratio_animation = run_state_speed/char_moving_speed.getDefaultSpeed();
		
		
		effect_manager_ = GameObject.Find ("effect_manager");
		
		current_state = (int)StateType.STATE_RUN;
		first_position = transform.position;
		first_scale = transform.localScale;
		hurdle_type =0;
		
		additional_action = runSoundAction;
		runingAction = restoreRunAction;
		
		//에니매이션 초기화...
		Component[] animation_objects_in_character = gameObject.GetComponentsInChildren(typeof(uv_animation));
		// The array holds the uv_animation children plus room for animations_prefab_total_number
		// prefabs loaded later by changeTextureSet. For example, 3 children and a total of 10 give
		// 13 slots. The 11th distinct name loaded from Resources then writes past the end and
		// throws.
		animation_objects =  new uv_animation[animations_prefab_total_number + animation_objects_in_character.Length];
		
		for(int index=0;index<animation_objects_in_character.Length;index++){
			animation_objects[index] = (uv_animation)animation_objects_in_character[index];
			index_number_animation++;
		}
		
		
		// All children are switched off, then the root and end_mode_collider are switched back on.
		// The animation objects therefore stay hidden until changeTextureSet activates one.
		gameObject.SetActiveRecursively(false);	//우선 현재 자식의 게임 오브젝트를 모두 비활성화 한다.
		
		
		transform.gameObject.active = true;
		
		Transform find_child_game_object = transform.FindChild("end_mode_collider");
		if(find_child_game_object != null)
			find_child_game_object.gameObject.active = true;
		
		
		current_state = (int)StateType.STATE_RUN;
		// This needs at least one uv_animation child. It must be set before changeTextureSet,
		// which calls ResetData on the current object.
		current_animation_object = animation_objects[0];
		changeTextureSet("run");
		setAnimationSpeed((int)run_state_speed);      
		// The constructor set this to dummy_function. Clearing it makes the first animation end go
		// to runingAction.
		reservated_action = null;
	}
	
	/**
	 * @fn void changeTextureSet(string name)
	 * @brief 다른 에니메이션으로 변경합니다
	*/
	public virtual void changeTextureSet(string name){
		bool find_animation_object = false;
		
		for(int i=0;i < index_number_animation;i++){
			// Only filled slots are searched. Asking for the animation already playing resets it
			// and activates the same object again.
			if(name.Equals(animation_objects[i].name)==true){
				//마지막 파일의 설정이 남아있는 것을 없애준다.
				current_animation_object.ResetData();
				current_animation_object.active = false;
				
				//다시 에니매이션을 바꾼다.
				current_animation_object = animation_objects[i];
				
				//에니매이션의 정보를 변경시키다.
				current_animation_object.active = true;
				find_animation_object = true;
				break;
			}
		}
		
		if(find_animation_object == false){
			// The prefab must exist under a Resources/character folder and carry a uv_animation
			// component. Otherwise the slot stays null, and the next use of
			// current_animation_object throws.
			string sprit = "character/"+name;			
			GameObject make_game_object =  (GameObject)Object.Instantiate(Resources.Load(sprit, typeof(GameObject)));
			 Vector3 original_postiion = make_game_object.transform.position;
		     make_game_object.active= false;
			
			// Assigning parent keeps the world position, so localPosition is set afterwards. The
			// prefab's own position then becomes its offset under the character.
			make_game_object.transform.parent = transform;
			make_game_object.transform.localPosition = original_postiion;
			
			// Naming the instance after the requested name lets later calls find it in the loop
			// above instead of loading it again.
			make_game_object.name = name;
			animation_objects[index_number_animation] = make_game_object.GetComponent(typeof(uv_animation)) as uv_animation;
			
			
			current_animation_object.ResetData();
			current_animation_object.active = false;
			
			current_animation_object = animation_objects[index_number_animation];
			current_animation_object.active = true;
			
			index_number_animation++;
		}		
	}
	
	/**
	 * @fn void EffectSet(int index)
	 * @brief 각종의 이펙트를 설정하는 부분이다
	*/
	public virtual void EffectSet(int index){
		GameObject game_object = null;
		Transform game_object_transform = null;
		// Each branch instantiates at the origin, parents to the character, and only then sets
		// localPosition. The offset is therefore relative to the character, and the effect moves
		// with it. An index that matches no branch creates nothing.
		if((int)EffectType.ICE_EFFECT == index){
			game_object = (GameObject)Object.Instantiate(jump_ice_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;
			
			game_object_transform.parent = gameObject.transform;	
			game_object_transform.localPosition	= new Vector3(35.74489f, 3.207153f, 11.69543f);	
		}else if((int)EffectType.ICE_EFFECT_SECOND == index){
			game_object = (GameObject)Object.Instantiate(jump_ice_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;
			
			game_object_transform.parent = gameObject.transform;	
			game_object_transform.localPosition	= new Vector3(-20.59033f, 1.070496f, 11.69543f);	
		}else if((int)EffectType.ICE_EFFECT_FAIL == index){
			game_object = (GameObject)Object.Instantiate(jump_ice_fail_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;
			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-36.10388f, 4.049068f, 11.69543f);	
		}else if((int)EffectType.ICE_EFFECT_SECOND_FAIL == index){
			game_object = (GameObject)Object.Instantiate(jump_ice_fail_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;
		
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f, 1.070496f, 11.69543f); 
		}else if((int)EffectType.LAST_EFFECT==index)	{
			game_object = (GameObject)Object.Instantiate(last_suc_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;
		
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-51.904f ,105.7479f,11.69543f);
		}else if(index == (int)EffectType.OBSTACLE_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_obstacle_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;
			game_object_transform.parent = gameObject.transform;
			
			game_object_transform.localPosition	= new Vector3(-4.161987f ,11.96069f,11.69543f);
		}else if(index == (int)EffectType.OBSTACLE_EFFECT_SECOND){
			game_object = (GameObject)Object.Instantiate(jump_obstacle_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-5.115112f ,11.96069f,11.69543f);
		}else if(index == (int)EffectType.OBSTACLE_EFFECT_FAIL){
			game_object = (GameObject)Object.Instantiate(jump_obstacle_fail_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-17.12439f ,7.593609f,11.69543f);
		}else if(index == (int)EffectType.OBSTACLE_EFFECT_FAIL_SECOND){
			game_object = (GameObject)Object.Instantiate(jump_obstacle_fail_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-19.99646f ,11.96069f,11.69543f);
		}else if(index == (int)EffectType.WALL_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_wall_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(1.383179f,11.96069f,11.69543f);
		}else if(index == (int)EffectType.WALL_SECOND_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_wall_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-1.592407f,11.96069f,11.69543f);
		}else if(index == (int)EffectType.WALL_FAIL_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_wall_fail_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,11.69543f);
		}else if(index == (int)EffectType.WALL_FAIL_SECOND_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_wall_fail_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,11.69543f);
		}else if(index == (int)EffectType.UPFLOOR_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_upfloor_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-2.303467f,11.96069f,11.69543f);
		}else if(index == (int)EffectType.UPFLOOR_SECOND_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_upfloor_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-5.973755f,123.1675f,11.69543f);
		}else if(index == (int)EffectType.UPFLOOR_FAIL_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_upfloor_fail_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-2.303467f,11.96069f,11.69543f);
		}else if(index == (int)EffectType.UPFLOOR_FAIL_SECOND_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_upfloor_fail_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-5.973755f,123.1675f,11.69543f);
		}else if(index == (int)EffectType.DOWNFLOOR_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_downfloor_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,11.69543f);
		}else if(index == (int)EffectType.DOWNFLOOR_SECOND_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_downfloor_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,11.69543f);
		}else if(index == (int)EffectType.DOWNFLOOR_FAIL_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_downfloor_fail_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-8.119629f ,158.1367f,11.69543f);
		}else if(index == (int)EffectType.DOWNFLOOR_FAIL_SECOND_EFFECT){
			game_object = (GameObject)Object.Instantiate(jump_downfloor_fail_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(-8.523926f ,6.692318f,11.69543f);
		}else if(index == (int)EffectType.BEFORE_BULL_EFFECT){
			game_object = (GameObject)Object.Instantiate(bulletTime_before_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,0f);
		}else if(index == (int)EffectType.BEFORE_BULL_TWO_EFFECT){
			game_object = (GameObject)Object.Instantiate(bulletTime_before_two_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,0f);
		}else if(index == (int)EffectType.BEFORE_BULL_THREE_EFFECT){
			game_object = (GameObject)Object.Instantiate(bulletTime_before_three_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,0f);
		}else if(index == (int)EffectType.BEFORE_BULL_FOUR_EFFECT){
			game_object = (GameObject)Object.Instantiate(bulletTime_before_four_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,0f);
		}else if(index == (int)EffectType.BEFORE_BULL_FAIL_EFFECT){
			game_object = (GameObject)Object.Instantiate(bulletTime_before_fail_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,0f);
		}else if(index == (int)EffectType.BEFORE_BULL_FAIL_TWO_EFFECT){
			game_object = (GameObject)Object.Instantiate(bulletTime_before_fail_two_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,0f);
		}else if(index == (int)EffectType.BEFORE_BULL_FAIL_THREE_EFFECT){
			game_object = (GameObject)Object.Instantiate(bulletTime_before_fail_three_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,0f);
		}else if(index == (int)EffectType.AFTER_BULL_EFFECT){
			game_object = (GameObject)Object.Instantiate(bulletTime_after_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,0f);
		}else if(index == (int)EffectType.AFTER_BULL_EFFECT_SECOND){
			game_object = (GameObject)Object.Instantiate(bulletTime_after_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,0f);
		}else if(index == (int)EffectType.AFTER_FAIL_BULL_EFFECT){
			game_object = (GameObject)Object.Instantiate(bulletTime_after_fail_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,0f);
		}else if(index == (int)EffectType.AFTER_FAIL_BULL_EFFECT_SECOND){
			game_object = (GameObject)Object.Instantiate(bulletTime_after_fail_second_effect, new Vector3(0,0,0), Quaternion.identity);
			game_object_transform = game_object.transform;			
			game_object_transform.parent = gameObject.transform;
			game_object_transform.localPosition	= new Vector3(20.4516f,11.96069f,0f);
		}
	}
	
	/**
	 * @fn void actionType1JumpFail()
	 * @brief 얼음에서 실패했을 때의 동작
	*/
	public virtual void actionType1JumpFail(){
		current_state = (int)StateType.STATE_TYPE1_CANCEL;				
		changeTextureSet("type1_jump_cancel");
	    // This effect is not parented, so it stays at the world position where it was spawned: 1
	    // right of and 2 below the character.
	    Instantiate (type1_fail_ice_effect_object,new Vector3(transform.position.x+1,transform.position.y-2,transform.position.z),Quaternion.identity);
		setAnimationSpeed((int)ani_speed_ch_type1_cancel);		
	}
	
	/**
	 * @fn void actionType1JumpSuccess()
	 * @brief 얼음에서 성공했을 때의 동작.
	*/
	public virtual void actionType1JumpSuccess(){
		current_state = (int)StateType.STATE_TYPE1_JUMP;
		
		changeTextureSet("type1_jump");	
		setAnimationSpeed((int)ani_speed_ch_type1_jump);
	}
	
	/**
	 * @fn void actionType5JumpFail()
	 * @brief 바닥에서 실패했을 동작.
	*/		
	public virtual void actionType5JumpFail(){
		current_state = (int)StateType.STATE_TYPE5_JUMP_FAIL;
		
		changeTextureSet("type5_jump_fail");
		setAnimationSpeed((int)ani_speed_type5_jump_fail);
	}
	
	/**
	 * @fn void actionType5JumpSuccess()
	 * @brief 바닥에서 성공했을 때의 동작.
	 */
	public virtual void actionType5JumpSuccess(){
		current_state = (int)StateType.STATE_TYPE5_JUMP_SUCCESS;
		
		changeTextureSet("type5_jump_success");
		setAnimationSpeed((int)ani_speed_ch_type5_jump_success);
		
	}
	
	/**
	 * @fn void actionType2Cancel()
	 * @brief 실패했을 때의 윗바닥, 아랫바닥에 대한 상황 
	*/
	public virtual void actionType2Cancel(){
		current_state = (int)StateType.STATE_TYPE2_JUMP_FAIL;
		
		changeTextureSet("type2_jump_cancel");	
		setAnimationSpeed((int)ani_speed_ch_type2_jump_cancel);
	}
	
	/**
	 * @fn void actionType2Jump()
	 * @brief 성고했을 때의 윗바닥, 아랫바닥에 대한 상황이다.
	*/
	public virtual void actionType2Jump(){
		current_state = (int)StateType.STATE_TYPE2_JUMP_SUCCESS;
		
		changeTextureSet("type2_jump_success");
		setAnimationSpeed((int)ani_speed_ch_type2_jump_success);
	}
	
	/**
	 * @fn void actionType3Cancel()
	 * @brief 불릿타임 모드에 대한 실패 상황
	*/
	public virtual void actionType3Cancel(){
		current_state = (int)StateType.STATE_TYPE3_JUMP_FAIL;
		
		changeTextureSet("type3_jump_cancel");		
		setAnimationSpeed((int)ani_speed_ch_type3_jump_cancel);
		
		
		// This is consumed by FixedUpdate when the cancel animation ends, instead of runingAction.
		// type3AfterRun clears it again, so the following end goes back to runingAction.
		reservated_action = type3AfterRun;
	}
	
	/**
	 * @fn void actionType3Success()
	 * @brief 불릿타임 모드에 대한 성공 상황 
	*/
	public virtual void actionType3Success(){
		current_state = (int)StateType.STATE_TYPE3_JUMP;
		
		changeTextureSet("type3_jump_success");
		setAnimationSpeed((int)ani_speed_ch_type3_jump_success);
		
		reservated_action = type3AfterRun;
	}
	
	
	/**
	 * @fn void actionUpFloorEnd() 
	 * @brief 윗바닥에 대한 수직 상승이 끝났을 때의 상황.
	*/
	public virtual void actionUpFloorEnd(){
		current_state = (int)StateType.STATE_TYPE4_JUMP;
		
		Vector3 positon_vector = transform.position;
		// The character moves down 254 in world space. runState moves it up 254 in local space
		// when it leaves _LIKE_TIME3_RUN.
		positon_vector.y -= 254;
		transform.position = positon_vector;
		
		changeTextureSet("type4_jump");
		setAnimationSpeed((int)ani_speed_ch_type4_jump);
		
	}
	
	/**
	 * @fn void actionUpFloorFailEnd() 
	 * @brief 벽, 장애물에서 윗바닥에 대한 수직 상승이 끝났을 때의 상황.
	*/
	public virtual void actionUpFloorFailEnd(){
		current_state = (int)StateType.STATE_TYPE4_FAIL_JUMP;
		
		
		Vector3 positon_vector = transform.position;
		positon_vector.y -= 254;
		transform.position = positon_vector;
		
		changeTextureSet("type4_fail_jump");
		setAnimationSpeed((int)ani_speed_ch_type4_jump);
		
	}
	
	public virtual void missionLastControll(){
		// Later animation ends loop into lastAction, which plays "run" at 20 in
		// STATE_MISSION_LAST_CONTROLL.
		runActionChange(1);
		
		current_state = (int)StateType.STATE_MISSION_LAST_CONTROLL;
		setAnimationSpeed(10);
	}
	
	/**
	 * @fn void type3AfterRun()
	 * @brief 불릿타임 모드에서 발동된 후 달리는 동작 관련 내용
	*/
	public virtual void type3AfterRun(){
		// Because current_state becomes _LIKE_TIME3_RUN, the next runState shifts localPosition.y
		// up by 254.
		changeTextureSet("type3_run");
		
		current_state = (int)StateType._LIKE_TIME3_RUN;
		
		
		setAnimationSpeed((int)ani_speed_ch_type3_jump_success);
		
		
		reservated_action = null;
	}
	
	public virtual void actionType5BeforeCancel(){
		current_state = (int)StateType.STATE_TYPE5_BEFORE_JUMP_FAIL;
		
		// The before-bullet-time actions keep the previous animation speed, since neither calls
		// setAnimationSpeed.
		additional_action = bullettimeFrameCheck;
		changeTextureSet("type6_before_cancel");
	}
	
	public virtual void actionType5AfterSuccess(){
		// Clearing a reservation left by a type3 action makes the end of this animation go to
		// runingAction rather than type3AfterRun.
		reservated_action = null;
		current_state = (int)StateType.STATE_TYPE5_AFTER_JUMP_SUCCESS;
		
		additional_action = bullettimeFrameCheck;
		
		setAnimationSpeed(10);
		changeTextureSet("type6_after_success");
	}
	
	public virtual void actionType5AfterFail(){
		reservated_action = null;
		current_state = (int)StateType.STATE_TYPE5_AFTER_JUMP_FAIL;
		
		additional_action = bullettimeFrameCheck;
		
		setAnimationSpeed(10);
		changeTextureSet("type6_after_cancel");
	}
	
	public virtual void actionType5BeforeSuccess(){
		current_state = (int)StateType.STATE_TYPE5_BEFORE_JUMP_SUCCESS;
		
		additional_action = bullettimeFrameCheck;
		changeTextureSet("type6_before_success");
	}
		
	public virtual void bullettimeFrameCheck(){
		// This is an else-if chain, so only the first matching branch runs on a given frame. With
		// all four before-success frames at 4, only BEFORE_BULL_EFFECT fires. The "before"
		// branches test the -ING states set by changeState. The "after" branches test
		// STATE_TYPE5_AFTER_JUMP_FAIL/SUCCESS directly, since changeState never moves those.
		if((int)StateType.STATE_TYPE5_BEFORE_JUMP_SUCCESSING == current_state && current_animation_count == type3_bullet_before_success_effect_one){
			EffectSet((int)EffectType.BEFORE_BULL_EFFECT);	
		}else if((int)StateType.STATE_TYPE5_BEFORE_JUMP_SUCCESSING == current_state && current_animation_count == type3_bullet_before_success_effect_two){
			EffectSet((int)EffectType.BEFORE_BULL_TWO_EFFECT);	
		}else if((int)StateType.STATE_TYPE5_BEFORE_JUMP_SUCCESSING == current_state && current_animation_count == type3_bullet_before_success_effect_three){
			EffectSet((int)EffectType.BEFORE_BULL_THREE_EFFECT);	
		}else if((int)StateType.STATE_TYPE5_BEFORE_JUMP_SUCCESSING == current_state && current_animation_count == type3_bullet_before_success_effect_four){
			EffectSet((int)EffectType.BEFORE_BULL_FOUR_EFFECT);	
		}else if((int)StateType.STATE_TYPE5_BEFORE_JUMP_FAILING == current_state && current_animation_count == type3_bullet_before_fail_effect_one){
			EffectSet((int)EffectType.BEFORE_BULL_FAIL_EFFECT);	
		}else if((int)StateType.STATE_TYPE5_BEFORE_JUMP_FAILING == current_state && current_animation_count == type3_bullet_before_fail_effect_two){
			EffectSet((int)EffectType.BEFORE_BULL_FAIL_TWO_EFFECT);	
		}else if((int)StateType.STATE_TYPE5_BEFORE_JUMP_FAILING == current_state && current_animation_count == type3_bullet_before_fail_effect_three){
			EffectSet((int)EffectType.BEFORE_BULL_FAIL_THREE_EFFECT);	
		}else if((int)StateType.STATE_TYPE5_AFTER_JUMP_FAIL == current_state && current_animation_count == type3_bullet_after_fail_effect_one){
			EffectSet((int)EffectType.AFTER_FAIL_BULL_EFFECT);	
		}else if((int)StateType.STATE_TYPE5_AFTER_JUMP_FAIL == current_state && current_animation_count == type3_bullet_after_fail_effect_two){
			EffectSet((int)EffectType.AFTER_FAIL_BULL_EFFECT_SECOND);	
		}else if((int)StateType.STATE_TYPE5_AFTER_JUMP_SUCCESS == current_state && current_animation_count == type3_bullet_after_success_effect_one){
			EffectSet((int)EffectType.AFTER_BULL_EFFECT);	
		}else if((int)StateType.STATE_TYPE5_AFTER_JUMP_SUCCESS == current_state && current_animation_count == type3_bullet_after_success_effect_two){
			EffectSet((int)EffectType.AFTER_BULL_EFFECT_SECOND);	
		}
	}
	
	public virtual void hurdleLine(){
		reservated_action = null;
		// From now on each animation end replays hold_line through lineAction until hurdleLineEnd.
		runActionChange(3);
		current_state = (int)StateType.STATE_LINE_ANIMATION;
		changeTextureSet("hold_line");
		setAnimationSpeed(10);
	}
	
	public virtual void hurdleHold(){
		// From now on each animation end runs holdAction, which replays "run" in STATE_HOLD until
		// hurdleHoldEnd switches back with 0.
		runActionChange(2);
		current_state = (int)StateType.STATE_HOLD;
	}
	
	public virtual void hurdleHoldEnd(){
		reservated_action = null;
		runActionChange(0);
		changeTextureSet("run");
		current_state = (int)StateType.STATE_RUN;
		hurdle_type =0;
		additional_action = runSoundAction;
		
		move_script.restoreSpeed();
		
		setAnimationSpeed((int)run_state_speed);
	}
	
	public virtual void hurdleLineEnd(){
		reservated_action = null;
		runActionChange(0);
		changeTextureSet("run");
		current_state = (int)StateType.STATE_RUN;
		hurdle_type =0;
		additional_action = runSoundAction;
		
		
		move_script.restoreSpeed();
		
		setAnimationSpeed((int)run_state_speed);
	}
	
	public virtual void missionFirstSuccess(){
		current_state = (int)StateType.STATE_MISSION_FIRST_CONTROLL;
		
		changeTextureSet("last_action_mid");
		runActionChange(0);
		
		move_script.setSpeed(0);
		
		setAnimationSpeed(10);
		
		additional_action = missionSuccessControl;
		
		// missionSuccess is queued here, so it runs when last_action_mid ends, ahead of any other
		// end handling.
		last_action_queue.Enqueue(new System.Action(missionSuccess));
	}
	
	public virtual void missionSuccess(){
		reservated_action = null;
		// Setting activity here restarts FixedUpdate if a pause was in effect when this ran from
		// executeAction.
		activity = true;
		runActionChange(0);
		
		move_script.setSpeed(0);
		
		current_state = (int)StateType.STATE_MISSION_SUCCESS;
		changeTextureSet("last_action_success");
		
		additional_action =lastSuccessFrameCheck;
		
		setAnimationSpeed(10);
	}
	
	
	/**
	 * @brief 미션을 성공했을 때의 화면 이펙트
	 */
	public virtual void missionLastSuccess(){
		reservated_action = null;
		activity = true;
		runActionChange(0);
		
		move_script.setSpeed(0);
		
		current_state = (int)StateType.STATE_MISSION_SUCCESS;
		changeTextureSet("last_action_success");
		
		additional_action =missionSuccessEffectControl;
		
		setAnimationSpeed(10);
	}
	
	public virtual void missionFirstFail(){
		current_state = (int)StateType.STATE_MISSION_FIRST_CONTROLL;
		
		changeTextureSet("last_action_mid");
		setAnimationSpeed(10);
		
		// missionFail is queued to follow last_action_mid, as with missionFirstSuccess.
		last_action_queue.Enqueue(new System.Action(missionFail));
	}
	
	public virtual void itemSuccess(){
		current_state = (int)StateType.STATE_ITEM_SUCCESS;
		changeTextureSet("type2_jump_success");
		setAnimationSpeed(10);
	}
	
	public virtual void missionFail(){
		reservated_action = null;
		runActionChange(0);
		move_script.setSpeed(0);
		
		activity = true;
		current_state = (int)StateType.STATE_MISSION_FAIL;
		changeTextureSet("last_action_fail");
		
		
		setAnimationSpeed(10);
	}
	
	public virtual void holdButtonFail(){
		// Clearing activity halts FixedUpdate entirely, so no frame events, state changes or
		// queued actions run. A mission result that arrives with an empty queue restarts it.
		activity = false;
		setAnimationSpeed(0);	
	}
		
	/**
	 * @fn void changeState()
	 * @brief 상태를 바꾸는 함수 
	*/
	public virtual void changeState(){
		// Each entry state becomes its -ING form on the first new frame after the action. States
		// with no entry here are left unchanged. These include run, hold, line, mission, item,
		// _LIKE_TIME3_RUN and the bullet-time "after" states.
		if((int)StateType.STATE_TYPE4_JUMP == current_state){
			current_state = (int)StateType.STATE_TYPE4_JUMPPING;
		}else if((int)StateType.STATE_TYPE3_JUMP == current_state){
			current_state = (int)StateType.STATE_TYPE3_JUMPPING;
		}else if((int)StateType.STATE_TYPE4_FAIL_JUMP == current_state){
			current_state =(int)StateType.STATE_TYPE4_FAIL_JUMPPING;
		}else if((int)StateType.STATE_TYPE3_JUMP_FAIL == current_state){
			current_state =(int)StateType.STATE_TYPE3_JUMP_FAILING;
		}else if((int)StateType.STATE_TYPE2_JUMP_FAIL == current_state){
			current_state = (int)StateType.STATE_TYPE2_JUMP_FAILING;
		}else if((int)StateType.STATE_TYPE2_JUMP_SUCCESS == current_state){
			current_state = (int)StateType.STATE_TYPE2_JUMP_SUCCESSING;
		}else if((int)StateType.STATE_TYPE5_JUMP_SUCCESS == current_state){
			current_state = (int)StateType.STATE_TYPE5_JUMP_SUCCESSING;
		}else if((int)StateType.STATE_TYPE5_JUMP_FAIL == current_state){
			current_state = (int)StateType.STATE_TYPE5_JUMP_FAILING;
		}else if((int)StateType.STATE_TYPE5_BEFORE_JUMP_SUCCESS == current_state){
			current_state = (int)StateType.STATE_TYPE5_BEFORE_JUMP_SUCCESSING;
		}else if((int)StateType.STATE_TYPE5_BEFORE_JUMP_FAIL == current_state){
			current_state = (int)StateType.STATE_TYPE5_BEFORE_JUMP_FAILING;
		}else if((int)StateType.STATE_TYPE1_JUMP == current_state){
			current_state = (int)StateType.STATE_TYPE1_JUMPING;
		}else if((int)StateType.STATE_TYPE1_CANCEL == current_state){
			current_state = (int)StateType.STATE_TYPE1_FAILING;
		}
	}
	
	/**
	 * @fn void defaultAdditionalAction()
	 * @brief 추가적인 동작을 초기상태로 바꾸는 역할. 
	*/
	public virtual void defaultAdditionalAction(){
		
	}
	
	/** 
	 * @fn void executeAction(string action_kind)
	 * @brief 액션 종류에 따라서 수행되는 상황이 발생
	*/
	public virtual void executeAction(string action_kind){
		System.Action action = dummy_function;
		// Resetting the count to 0 makes the next FixedUpdate treat the current frame as new,
		// unless it is frame 0. changeState and additional_action then run for it even if its
		// number equals the last one seen. This happens for every call, including an unrecognised
		// action_kind that only runs dummy_function.
		current_animation_count =0;
		
		if(action_kind == "type1_jump_fail"){
			action = actionType1JumpFail;
		}else if(action_kind == "type1_jump_success"){
			action = actionType1JumpSuccess;	
		}else if(action_kind == "type5_cancel"){
			action = actionType5JumpFail;	
		}else if(action_kind == "type5_jump"){
			action = actionType5JumpSuccess;	
		}else if(action_kind == "type2_cancel"){
			action = actionType2Cancel;
		}else if(action_kind == "type2_jump"){
			action = actionType2Jump;	
		}else if(action_kind == "type3_cancel"){
			action = actionType3Cancel;
		}else if(action_kind == "type3_success"){
			action = actionType3Success;
		}else if(action_kind == "up_floor_end"){
			action = actionUpFloorEnd;
		}else if(action_kind == "up_floor_fail_end"){
			action = actionUpFloorFailEnd;
		}else if(action_kind == "type5_before_cancel"){
			action = actionType5BeforeCancel;
		}else if(action_kind == "type5_after_success"){
			action = actionType5AfterSuccess;	
		}else if(action_kind == "type5_after_fail"){
			action = actionType5AfterFail;
		}else if(action_kind == "type5_before_success"){
			action = actionType5BeforeSuccess;
		}else if(action_kind =="itemSuccess"){
			action = itemSuccess;
		}else if(action_kind == "missionSuccess"){	
			// activity is false only after holdButtonFail, itemInventoryActivity or the end of a
			// mission-success animation. So a mission result normally waits in the queue for the
			// next animation end. It runs at once only while paused with an empty queue, and
			// running it sets activity back to true.
			if(last_action_queue.Count ==0 && activity==false){
				action =missionSuccess;
			}else{
				last_action_queue.Enqueue(new System.Action(missionSuccess));
			}
		}else if(action_kind == "missionFail"){
			if(last_action_queue.Count == 0 && activity==false){
				action = missionFail;
			}else{
				last_action_queue.Enqueue(new System.Action(missionFail));
			}
		}else if(action_kind == "missionLastControll"){
			action = missionLastControll;
		}else if(action_kind =="missionFirstSuccessControll"){
			action = missionFirstSuccess;
		}else if(action_kind =="missionFirstFailControll"){
			action = missionFirstFail;	
		}else if(action_kind =="hurdleLineControll"){
			action = hurdleLine;
		}else if(action_kind =="hurdleLineEndControll"){
			action = hurdleLineEnd;
		}else if(action_kind =="holdButtonFail"){
			action = holdButtonFail;
		}else if(action_kind == "holdOnSetting"){
			action = hurdleHold;
		}else if(action_kind == "holdEndsettig"){
			action = hurdleHoldEnd;
		}else if(action_kind == "missionLastSuccess"){	
			if(last_action_queue.Count ==0 && activity==false){
				action =missionLastSuccess;
			}else{
				last_action_queue.Enqueue(new System.Action(missionLastSuccess));
			}
		}
		
		action();		
	}
	
	/**
	 * @fn void FixedUpdate()
	 * @brief 프레임이 바뀔 때마다 상태와 추가 동작을 갱신하고, 에니매이션이 끝나면 다음 동작을 실행한다.
	*/
	public virtual void FixedUpdate() {	
		if(true == activity){
			// FixedUpdate does work only when getCurrentFrame differs from the last value seen, so
			// every frame-matched event below fires at most once per frame value. A frame that the
			// animation skips over, for example at a high speed, never triggers its event, because
			// all checks use equality.
			if(current_animation_count!=current_animation_object.getCurrentFrame()){
				current_animation_count=current_animation_object.getCurrentFrame();
				// changeState runs before additional_action, so on the first new frame after an
				// action the state has already moved to its -ING form. That -ING form is what the
				// frame controls test for.
				changeState();
				additional_action();
				
				float current_animation_speed = animation_speed;
				
				if(current_state==(int)StateType.STATE_RUN){
					// This is added only in STATE_RUN. Hold and last-action states play "run" at a
					// fixed 20.
					current_animation_speed += char_move.total_increase_speed*ratio_animation;	
				}
				 
						
				current_animation_object.setSpeed(current_animation_speed);
			}else if(true == activity && current_animation_object.getAnimationEnd() == true){
				// Queued mission actions take priority over both reservated_action and
				// runingAction. One queued action runs per animation end, in arrival order.
				if(last_action_queue.Count !=0){
					System.Action action = dummy_function;
					action = (System.Action)last_action_queue.Dequeue();
					action();
				}else{			
					if(null==reservated_action)			
					{
							
						if((int)StateType.STATE_MISSION_SUCCESS !=current_state)
						{
							runingAction();		
						}else{
							// With nothing queued or reserved at the end of the mission-success
							// animation, the manager stops updating and leaves the last frame in
							// place. The speed re-apply below is skipped.
							activity = false;
							return;
						}
						
					}else{
						reservated_action();
					}
					
					// The speed is applied again here because runingAction and reservated_action
					// may swap the animation object. setAnimationSpeed inside runState reaches
					// only the object current before restoreRunAction calls
					// changeTextureSet("run").
					float current_animation_speed = animation_speed;					
					if(current_state==(int)StateType.STATE_RUN){
						current_animation_speed += char_move.total_increase_speed*ratio_animation;	
					}
					
					current_animation_object.setSpeed(current_animation_speed);
				}
			}
		}
	}
	
	/**
	 * @fn void lastAction()
	 * @brief 마지막 액션
	*/
	public virtual void lastAction(){
		// This is installed through runActionChange(1) and runs at each animation end while that
		// choice stands.
		setAnimationSpeed(20);
		changeTextureSet("run");
		current_state = (int)StateType.STATE_MISSION_LAST_CONTROLL;
	}
	
	/**
	 * @fn void lineAction()
	 * @brief 라인 액션
	*/
	public virtual void lineAction(){
		setAnimationSpeed(10);
		changeTextureSet("hold_line");
		current_state = (int)StateType.STATE_LINE_ANIMATION;
	}
	
	/**
	 * @fn void holdAction()
	 * @brief 홀드액션
	*/
	public virtual void holdAction(){
		setAnimationSpeed(20);
		changeTextureSet("run");
		current_state = (int)StateType.STATE_HOLD;
	}
	
	
	/**
	 * @fn void runActionChange(int main_run_action_judgment)
	 * @brief 항상 실행되고 설정되는 함수를 바꾼다.
	*/
	public virtual void runActionChange(int main_run_action_judgment){
		// The chosen action runs at every animation end that has nothing queued or reserved.
		// Values other than 0 to 3 leave runingAction unchanged.
		if(0 == main_run_action_judgment){
			runingAction = restoreRunAction;
		}else if(1 == main_run_action_judgment){
			runingAction = lastAction;
		}else if(2 == main_run_action_judgment){
			runingAction = holdAction;
		}else if(3 == main_run_action_judgment){
			runingAction = lineAction;
		}
	}
	
	/**
	 * @fn void runState()
	 * @brief 캐릭터를 달리는 상태로 되돌린다.
	*/
	public virtual void runState(){
		// The 254 is added to localPosition here, while actionUpFloorEnd and actionUpFloorFailEnd
		// subtract it from the world position.
		if((int)StateType._LIKE_TIME3_RUN == current_state){
			Vector3 positon_vector = transform.localPosition;
			positon_vector.y += 254;
			transform.localPosition = positon_vector;		
		}
		
		current_state = (int)StateType.STATE_RUN;
		hurdle_type = 0;
		// This replaces whatever frame control was installed, so hurdle events stop once the
		// character runs again. runSoundAction is empty.
		additional_action = runSoundAction;
		
		// restoreSpeed is called on every return to running. Speed changes left standing by a
		// frame control end here.
		move_script.restoreSpeed();
		
		setAnimationSpeed((int)run_state_speed);
		reservated_action = null;
	}
	
	/**
	 * @fn void runSoundAction()
	 * @brief runSoundAction 함수
	*/
	public virtual void runSoundAction(){		
	}
	
	/**
	 * @fn void restoreRunAction()
	 * @brief restoreRunAction 함수
	*/
	public virtual void restoreRunAction(){
		// runState sets the speed on the old animation object, and only then is "run" selected.
		// The new object gets its speed from the setSpeed that follows in FixedUpdate.
		runState();
		changeTextureSet("run");
	}
	
	/**
	 * @fn void setAdditionalAction(speedControlState action_type)
	 * @brief 추가적인 상황을 설정한다.
	*/
	public virtual void setAdditionalAction(speedControlState action_type){
		// Each control tests a specific state, so it does nothing unless paired with the matching
		// executeAction. The wall controls need type5_cancel or type5_jump
		// (STATE_TYPE5_JUMP_*ING). The obstacle controls need type2_cancel or type2_jump. The
		// up-floor controls need type3_cancel or type3_success. The end controls need up_floor_end
		// or up_floor_fail_end. A value not listed leaves additional_action unchanged.
		if(speedControlState._TYPE1_FAIL_WALL_SPEED_CONTROL == action_type){ //벽실패
			additional_action = type1FailWallSpeedControl;
		}else if(speedControlState._TYPE1_SUCCESS_WALL_SPEED_CONTROL == action_type){ //벽 성공			
			additional_action = type1SuccessWallSpeedControl;		
		}else if(speedControlState._TYPE1_FAIL_OBSTACLE_SPEED_CONTROL == action_type){ //장애물 실패			
			additional_action = type1FailObstacleSpeedControl;
		}else if( speedControlState._TYPE1_SUCCESS_OBSTACLE_SPEED_CONTROL == action_type){ //장애물 성공			
			additional_action = type1SuccessObstacleSpeedControl;
		}else if(speedControlState._TYPE2_FAIL_UPFLOOR_SPEED_CONTROL == action_type){ //윗바닥 실패			
			additional_action = type2FailUpFloorSpeedControl;
		}else if(speedControlState._TYPE2_FAIL_UPFLOOR_END_SPEED_CONTROL == action_type){ //윗바닥 실패			
			additional_action = type2EndFailUpFloorSpeedControl;		
		}else if(speedControlState._MISSION_SUCCESS_EFFECT_CONTROL == action_type){ //미션 성공
			additional_action = missionSuccessEffectControl;
		}else if(speedControlState._TYPE1_SUCCESS_ICE_SPEED_CONTROL == action_type){
			additional_action = type1SuccessIceSpeedControl;	
		}else if(speedControlState._TYPE1_FAIL_ICE_SPEED_CONTROL == action_type){
			additional_action = type1FailIceSpeedControl;	
		}else if(speedControlState._TYPE2_SUCCESS_UPFLOOR_SPEED_CONTROL == action_type){
			additional_action = type2SuccessUpFloorSpeedControl;	
		}else if(speedControlState._TYPE3_UPFLOOR_END_SPEED_CONTROL == action_type){
			additional_action = upFloorEndSpeedControl;	
		}else if(speedControlState._MISSION_SUCCESS_CONTROL == action_type){
			additional_action = missionSuccessControl;	
		}		
	}
	
	/**
	 * @fn void setAnimationSpeed(int returning_speed)
	 * @brief 에니매이션 속도를 설정한다.
	*/
	public virtual void setAnimationSpeed(int returning_speed){
		// The speed goes only to the object current at call time. A later changeTextureSet does
		// not carry it over.
		animation_speed = returning_speed;		
		current_animation_object.setSpeed((float)animation_speed);
	}
	
	/**
	 * @fn int getAnimationSpeed()
	 * @brief 에니매이션 속도에 대한 정보를 가져온다.
	*/
	public virtual int getAnimationSpeed(){
		return animation_speed;
	}
	
	/**
	 * @fn uv_animation getCurrentAnimation()
	 * @brief 현재 어느 에니매이션이 실행되고 있지는 가져온다.
	*/
	public virtual uv_animation getCurrentAnimation(){
		return current_animation_object;
	}
	
	/**
	 * @fn void setGestureTime(float received_time)
	 * @brief 제스쳐 시간을 설정한다.
	*/	
	public virtual void setGestureTime(float received_time){
		gesture_time_at_current_control = received_time;
	}
	
	/**
	 * @fn void setCollidedHurdleCenter(GameObject hurdle_object)
	 * @brief 충돌한 값에 대한 게임 객체를 설정한다.
	*/
	public virtual void setCollidedHurdleCenter(GameObject hurdle_object){
		current_collided_hurdle = hurdle_object;
	}
	
	/**
	 * @fn void type1FailWallSpeedControl()
	 * @brief 벽에서 실패했을 때 속도와 관련된 제어
	*/
	public virtual void type1FailWallSpeedControl(){
		// Each step calls restoreSpeed before reading getCharacterCurrentSpeed, so the -220 and +8
		// are each applied to the value read after restoring. For example, if that value reads
		// 300, frame 1 sets 80 and frame 29 sets 308.
		if((int)StateType.STATE_TYPE5_JUMP_FAILING == current_state && current_animation_count== decrease_frame_type1_wall_jump_failing){
			move_script.restoreSpeed();
			move_script.setSpeed(move_script.getCharacterCurrentSpeed()-decrease_speed_type1_wall_fail_jump);		
		}else if((int)StateType.STATE_TYPE5_JUMP_FAILING == current_state && current_animation_count== restore_frame_type1_wall_fail_jump_speed){
			move_script.restoreSpeed();
			move_script.setSpeed(increase_speed_type1_wall_fail_jump+move_script.getCharacterCurrentSpeed());		
		}
		
		if((int)StateType.STATE_TYPE5_JUMP_FAILING == current_state && current_animation_count== type1_fail_wall_camera_up_frame){
			camera_view.ViewUp(type1_fail_wall_camera_max_position_y,type1_fail_wall_camera_move_speed);
		}else if((int)StateType.STATE_TYPE5_JUMP_FAILING == current_state && current_animation_count== type1_fail_wall_camera_down_frame){
			camera_view.ViewDown(type1_fail_wall_camera_move_speed);
		}
		
		if( (int)StateType.STATE_TYPE5_JUMP_FAILING == current_state && current_animation_count==type1_fail_before_wall_rand_frame){
			audio.PlayOneShot(ice_fail_sound);	
		}else if((int)StateType.STATE_TYPE5_JUMP_FAILING == current_state && current_animation_count==type1_fail_wall_rand_frame){
			audio.PlayOneShot(jump2_sound);	
		}
		
		// Both effect frames default to 5, and the second test sits in an else branch. With the
		// defaults, only WALL_FAIL_EFFECT fires, and the second effect appears only once its frame
		// differs. The same else-if pattern applies to every paired effect, sound and camera frame
		// in this class.
		if((int)StateType.STATE_TYPE5_JUMP_FAILING == current_state && current_animation_count==type1_effect_fail_wall_frame){
			EffectSet((int)EffectType.WALL_FAIL_EFFECT);	
		}else if((int)StateType.STATE_TYPE5_JUMP_FAILING == current_state && current_animation_count==type1_effect_fail_second_wall_frame){
			EffectSet((int)EffectType.WALL_FAIL_SECOND_EFFECT);	
		}	
	}
	
	/**
	 * @fn void type1SuccessWallSpeedControl()
	 * @brief 벽에서 성공했을 때 속도와 관련된 설정
	 */
	public virtual void type1SuccessWallSpeedControl(){
		if((int)StateType.STATE_TYPE5_JUMP_SUCCESSING == current_state && current_animation_count == restore_frame_type1_wall_success_jump_speed){
			move_script.restoreSpeed();
			move_script.setSpeed(increase_speed_type1_wall_success_jump+move_script.getCharacterCurrentSpeed() );	
		}
		
		if((int)StateType.STATE_TYPE5_JUMP_SUCCESSING == current_state && current_animation_count==type1_success_wall_camera_up_frame){
			camera_view.ViewUp(type1_success_wall_camera_max_position_y,type1_success_wall_camera_move_speed);
		}else if((int)StateType.STATE_TYPE5_JUMP_SUCCESSING == current_state && current_animation_count==type1_success_wall_camera_down_frame){
			camera_view.ViewDown(type1_success_wall_camera_move_speed);
		}
		
		if((int)StateType.STATE_TYPE5_JUMP_SUCCESSING == current_state && current_animation_count==type1_success_before_wall_rand_frame){
			audio.PlayOneShot(jump1_sound);	
		}else if((int)StateType.STATE_TYPE5_JUMP_SUCCESSING == current_state && current_animation_count==type1_success_wall_rand_frame){
			audio.PlayOneShot(jump2_sound);	
		}
		
		
		if((int)StateType.STATE_TYPE5_JUMP_SUCCESSING == current_state &&current_animation_count==type1_effect_suc_wall_frame){
			EffectSet((int)EffectType.WALL_EFFECT);	
		}else if((int)StateType.STATE_TYPE5_JUMP_SUCCESSING == current_state &&current_animation_count==type1_effect_suc_second_wall_frame){
			EffectSet((int)EffectType.WALL_SECOND_EFFECT);	
		}	
	}
	
	/**
	 * @fn void type1FailObstacleSpeedControl() 
	 * @brief 장애물에서 실패했을 때의 스피드에 대한 컨트롤
	 */
	 public virtual void type1FailObstacleSpeedControl(){
		// The restore frame (20) is tested before the decrease frame (1). If the two are set
		// equal, only the restore runs.
		if((int)StateType.STATE_TYPE2_JUMP_FAILING == current_state && current_animation_count==restore_frame_type1_obstacle_fail_jump_speed){	
			move_script.restoreSpeed();
			move_script.setSpeed(increase_speed_type1_obstacle_fail_jump + move_script.getCharacterCurrentSpeed());		
		}else if((int)StateType.STATE_TYPE2_JUMP_FAILING == current_state && current_animation_count== decrease_frame_type1_obstacle_fail_jump){
			move_script.restoreSpeed();
			move_script.setSpeed(move_script.getCharacterCurrentSpeed()-decrease_speed_type1_obstacle_fail_jump);		
		}
		
		if((int)StateType.STATE_TYPE2_JUMP_FAILING == current_state && current_animation_count==type1_fail_obstacle_camera_up_frame){
			camera_view.ViewUp(type1_fail_obstacle_camera_max_position_y,type1_fail_obstacle_camera_move_speed);
		}else if((int)StateType.STATE_TYPE2_JUMP_FAILING == current_state && current_animation_count==type1_fail_obstacle_camera_down_frame){
			camera_view.ViewDown(type1_fail_obstacle_camera_down_move_speed);
		}
		
		if((int)StateType.STATE_TYPE2_JUMP_FAILING == current_state && current_animation_count==type1_fail_before_obstacle_rand_frame){
			audio.PlayOneShot(ice_fail_sound);	
		}else if((int)StateType.STATE_TYPE2_JUMP_FAILING == current_state && current_animation_count==type1_fail_obstacle_rand_frame){
			audio.PlayOneShot(jump2_sound);	
		}	
		
		if((int)StateType.STATE_TYPE2_JUMP_FAILING == current_state && current_animation_count==type1_effect_fail_obstacle_frame){
			EffectSet((int)EffectType.OBSTACLE_EFFECT_FAIL);	
		}else if((int)StateType.STATE_TYPE2_JUMP_FAILING == current_state && current_animation_count==type1_effect_fail_second_obstacle_frame){
			EffectSet((int)EffectType.OBSTACLE_EFFECT_FAIL_SECOND);	
		}		
	}
	
	/**
	 * @fn void type1SuccessObstacleSpeedControl() 
	 * @brief 장애물 성공했을 때의 스피드에 대한 컨트롤
	 */
	public virtual void type1SuccessObstacleSpeedControl(){
		// Unlike the other controls, the +7 at frame 5 has no restoreSpeed before it, so it adds
		// to whatever speed is current. The restoreSpeed at frame 17 is what ends it.
		if((int)StateType.STATE_TYPE2_JUMP_SUCCESSING == current_state && current_animation_count== increase_frame_type1_obstacle_success_jump){
			move_script.setSpeed(increase_speed_type1_obstacle_success_jump+ move_script.getCharacterCurrentSpeed());	
		}else if((int)StateType.STATE_TYPE2_JUMP_SUCCESSING == current_state && current_animation_count==restore_frame_type1_obstacle_success_jump_speed){
			move_script.restoreSpeed();	
		}
		
		if((int)StateType.STATE_TYPE2_JUMP_SUCCESSING == current_state && current_animation_count==type1_success_obstacle_camera_up_frame){
			camera_view.ViewUp(type1_success_obstacle_camera_max_position_y,type1_success_obstacle_camera_move_speed);
		}else if((int)StateType.STATE_TYPE2_JUMP_SUCCESSING == current_state && current_animation_count==type1_success_obstacle_camera_down_frame){
			camera_view.ViewDown(type1_success_obstacle_camera_move_speed);
		}
		
		if((int)StateType.STATE_TYPE2_JUMP_SUCCESSING == current_state && current_animation_count==type1_success_before_obstacle_rand_frame){
			audio.PlayOneShot(jump1_sound);	
		}else if((int)StateType.STATE_TYPE2_JUMP_SUCCESSING == current_state && current_animation_count==type1_success_obstacle_rand_frame){
			audio.PlayOneShot(jump2_sound);	
		}	
		
		if((int)StateType.STATE_TYPE2_JUMP_SUCCESSING == current_state && current_animation_count==type1_effect_suc_obstacle_frame){
			EffectSet((int)EffectType.OBSTACLE_EFFECT);	
		}else if((int)StateType.STATE_TYPE2_JUMP_SUCCESSING == current_state && current_animation_count==type1_effect_suc_second_obstacle_frame){
			EffectSet((int)EffectType.OBSTACLE_EFFECT_SECOND);	
		}
	}
	
	/**
	 * @fn void type2FailUpFloorSpeedControl()
	 * @brief 윗바닥에 올라갔다가 실패했을 때의 스피드에 대한 컨트롤
	 */
	public virtual void type2FailUpFloorSpeedControl(){
		// The restore frame (47) is tested before the decrease frame (8), with the same rule when
		// they coincide. By default speed drops at frame 8 and is restored at frame 47.
		if((int)StateType.STATE_TYPE3_JUMP_FAILING == current_state && current_animation_count == restore_frame_type2_upfoor_fail_jump_speed){
			move_script.restoreSpeed();
		}else if((int)StateType.STATE_TYPE3_JUMP_FAILING == current_state && current_animation_count == decrease_frame_type2_upfoor_fail_jump ){
			move_script.restoreSpeed();
			move_script.setSpeed(move_script.getCharacterCurrentSpeed()-decrease_speed_type2_upfoor_fail_jump);		
		}	
        
		if((int)StateType.STATE_TYPE3_JUMP_FAILING == current_state && current_animation_count== type2_upfloor_fail_frame)
			audio.PlayOneShot(jump1_sound);
		
		if((int)StateType.STATE_TYPE3_JUMP_FAILING == current_state && current_animation_count== type2_fail_upfloor_camera_up_frame)
			camera_view.ViewUp(type2_upfloor_camera_max_position_y, type2_upfloor_camera_move_speed);
		
		if((int)StateType.STATE_TYPE3_JUMP_FAILING == current_state && current_animation_count == type2_effect_fail_upfloor_frame){
			EffectSet((int)EffectType.UPFLOOR_FAIL_EFFECT);	
		}else if((int)StateType.STATE_TYPE3_JUMP_FAILING == current_state && current_animation_count == type2_effect_fail_second_upfloor_frame){
			EffectSet((int)EffectType.UPFLOOR_FAIL_SECOND_EFFECT);	
		}		
	}
	
	/**
	 * @fn void type2SuccessUpFloorSpeedControl()
	 * @brief 윗바닥에 올라갔다가 성공했을 상황에서 스피드에 대한 컨트롤
	*/
	public virtual void type2SuccessUpFloorSpeedControl(){
		if((int)StateType.STATE_TYPE3_JUMPPING == current_state && current_animation_count== restore_frame_type2_upfoor_success_jump_speed)
			move_script.restoreSpeed();
		
		if((int)StateType.STATE_TYPE3_JUMPPING == current_state && current_animation_count==type2_success_upfloor_camera_up_frame)
			camera_view.ViewUp(type2_upfloor_camera_max_position_y, type2_upfloor_camera_move_speed);
		
		if((int)StateType.STATE_TYPE3_JUMPPING == current_state && current_animation_count==type2_upfloor_success_frame){
			audio.PlayOneShot(jump1_sound);		
		}
		
		if((int)StateType.STATE_TYPE3_JUMPPING == current_state && current_animation_count == type2_effect_suc_upfloor_frame){
			EffectSet((int)EffectType.UPFLOOR_EFFECT);	
		}else if((int)StateType.STATE_TYPE3_JUMPPING == current_state && current_animation_count == type2_effect_suc_second_upfloor_frame){
			EffectSet((int)EffectType.UPFLOOR_SECOND_EFFECT);	
		}	
	} 
	
	/**
	 * @fn void upFloorEndSpeedControl()
	 * @brief floor차원에 갔다가 다시 내려오는 부분에 대한 스피드 컨트롤
	*/
	public virtual void upFloorEndSpeedControl(){
		if((int)StateType.STATE_TYPE4_JUMPPING == current_state && current_animation_count == type2_upfloor_camera_down_frame){
			camera_view.ViewDown(type2_upfloor_camera_down_move_speed);		
		}

        
        
		if((int)StateType.STATE_TYPE4_JUMPPING == current_state && current_animation_count==type2_downfloor_success_rand_frame){
			audio.PlayOneShot(jump2_sound);	
		}
		
		if((int)StateType.STATE_TYPE4_JUMPPING == current_state && current_animation_count == type2_effect_suc_downfloor_frame){
			EffectSet((int)EffectType.DOWNFLOOR_EFFECT);	
		}else if((int)StateType.STATE_TYPE4_JUMPPING == current_state && current_animation_count == type2_effect_suc_second_downfloor_frame){
			EffectSet((int)EffectType.DOWNFLOOR_SECOND_EFFECT);	
		}
	}
	
	/**
	 * @fn void type2EndFailUpFloorSpeedControl()
	 * @brief 윗바닥으로 올라갔다가 실패했을 때 스피드에 대한 컨트롤
	*/
	public virtual void type2EndFailUpFloorSpeedControl(){
		// This is an else-if chain, checked in the order camera (6), stop (1), restore (19). A
		// stop or restore frame equal to the camera frame would never run. With the defaults,
		// speed is 0 from frame 1 to frame 19.
		if((int)StateType.STATE_TYPE4_FAIL_JUMPPING == current_state && current_animation_count == type2_upfloor_camera_down_frame){
			camera_view.ViewDown(type2_upfloor_camera_down_move_speed);		
		}else if((int)StateType.STATE_TYPE4_FAIL_JUMPPING == current_state && current_animation_count == stop_frame_type2_downfoor_fail_jump){
			move_script.setSpeed(0);
		}else if((int)StateType.STATE_TYPE4_FAIL_JUMPPING == current_state && current_animation_count == restore_frame_type2_downfoor_fail_jump){
			move_script.restoreSpeed();		
		}	
		
		if((int)StateType.STATE_TYPE4_FAIL_JUMPPING == current_state && current_animation_count==type2_downfloor_fail_rand_frame){
			audio.PlayOneShot(jump2_sound);	
		}
		
		if((int)StateType.STATE_TYPE4_FAIL_JUMPPING == current_state && current_animation_count == type2_effect_fail_downlfoor_frame){
			EffectSet((int)EffectType.DOWNFLOOR_FAIL_EFFECT);	
		}else if((int)StateType.STATE_TYPE4_FAIL_JUMPPING == current_state && current_animation_count == type2_effect_fail_second_downlfoor_frame){
			EffectSet((int)EffectType.DOWNFLOOR_FAIL_SECOND_EFFECT);	
		}
	}
	
	/**
	 * @fn void type1FailIceSpeedControl()
	 * @brief 얼음판에서 실패했을 때 스피드에 대한 컨트롤 
	 */
	public virtual void type1FailIceSpeedControl(){
		// The order is restoreSpeed, then setSpeed(0). Speed is 0 from frame 5 until the restore
		// at frame 11.
		if((int)StateType.STATE_TYPE1_FAILING == current_state && current_animation_count == type1_fail_ice_jump_speed_control_frame){
			move_script.restoreSpeed();
			move_script.setSpeed(0);	
		}else if( (int)StateType.STATE_TYPE1_FAILING == current_state && current_animation_count == type1_fail_ice_jump_restore_speed_control_frame){ //복구 
			move_script.restoreSpeed();
		}
		
		if((int)StateType.STATE_TYPE1_FAILING == current_state && current_animation_count==type1_fail_ice_before_frame){
			audio.PlayOneShot(ice_fail_sound);	
		}else if((int)StateType.STATE_TYPE1_FAILING == current_state && current_animation_count==type1_fail_ice_frame){
			audio.PlayOneShot(jump2_sound);	
		}
		
		if((int)StateType.STATE_TYPE1_FAILING == current_state && current_animation_count==type1_effect_ice_fail_effect_frame){
			EffectSet((int)EffectType.ICE_EFFECT_FAIL);	
		}else if((int)StateType.STATE_TYPE1_FAILING == current_state && current_animation_count==type1_effect_ice_fail_second_effect_frame){
			EffectSet((int)EffectType.ICE_EFFECT_SECOND_FAIL);	
		}
	}
	
	
	public virtual void lastSuccessFrameCheck(){
		if((int)StateType.STATE_MISSION_SUCCESS == current_state && current_animation_count==type1_effect_suc_last_frame){
			// SendMessage uses the default RequireReceiver option, so a sound_manager without a
			// LastEffectSound method logs an error.
			sound_manager.SendMessage("LastEffectSound");	
			EffectSet((int)EffectType.LAST_EFFECT);
		}
	}
	
	/**
	 * @fn void type1SuccessIceSpeedControl()
	 * @brief 얼음판에서 성공했을 때 스피드에 대한 컨트롤
	 */
	public virtual void type1SuccessIceSpeedControl(){
		// The +4 boost at frame 1 has no matching restore in this method. It lasts until something
		// else calls restoreSpeed, such as runState on the return to running.
		if((int)StateType.STATE_TYPE1_JUMPING == current_state && current_animation_count == type1_success_ice_jump_speed_control_frame){
			move_script.setSpeed(increase_speed_type1_jump_success + move_script.getCharacterCurrentSpeed());
		}
		
		if((int)StateType.STATE_TYPE1_JUMPING == current_state && current_animation_count == type1_ice_before_frame){
			audio.PlayOneShot(jump1_sound);	
		}else if((int)StateType.STATE_TYPE1_JUMPING == current_state && current_animation_count == type1_ice_frame){
			audio.PlayOneShot(jump2_sound);	
		}
		
		if((int)StateType.STATE_TYPE1_JUMPING == current_state && current_animation_count == type1_effect_ice_suc_effect_frame){
			EffectSet((int)EffectType.ICE_EFFECT);	
		}else if((int)StateType.STATE_TYPE1_JUMPING == current_state && current_animation_count == type2_effect_ice_suc_second_effect_frame){
			EffectSet((int)EffectType.ICE_EFFECT_SECOND);	
		}
	}
	
	/**
	 * @brief missionSuccessEffectControl
	 * @brief 미션을 성공했을 때의 광선 효과 설정, 사운드 이펙트 설정등...
	 */
	public virtual void missionSuccessEffectControl(){
		// These are separate ifs, so the flash at frame 13 and the sound and effect at frame 5 can
		// both fire in one animation.
		if((int)StateType.STATE_MISSION_SUCCESS == current_state && current_animation_count== game_success_frame){	//광선효과는 모두 이부분을 참조해서 설정하면된다.
			effect_manager_.SendMessage("AcivityFlash");
		}
		if((int)StateType.STATE_MISSION_SUCCESS == current_state && current_animation_count==type1_effect_suc_last_frame){	
			sound_manager.SendMessage("LastEffectSound");	
			EffectSet((int)EffectType.LAST_EFFECT);
		}
	}
	
	/**
	 * @fn missionSuccessControl
	 * @brief
	 * 겍체가 성공했을 때의 가상으로 설정되는 조정 기능이다.
	 */
	public virtual void missionSuccessControl(){
		if((int)StateType.STATE_MISSION_SUCCESS == current_state && current_animation_count == 3){	
		}
	}
	
	/**
	 * @fn void itemInventoryActivity()
	 * @brief 아이템을 사용했을 때의 동작을 설정한다.
	*/
	public virtual void itemInventoryActivity(){
		activity = false;
		// The speed is saved before zeroing. Calling this twice overwrites the saved value with 0.
		save_animation_speed = animation_speed;
		
		setAnimationSpeed(0);
		current_animation_object.setSpeed((float)animation_speed);
	}
	
	/**
	 * @fn void itemInventoryDisabled()
	 * @brief 아이템 사용을 멈췄을 때의 동작을 설정한다.
	 */
	public virtual void itemInventoryDisabled(){
		activity = true;
		// If itemInventoryActivity was never called, save_animation_speed is still 0, and the
		// animation resumes at speed 0 with activity on.
		animation_speed = (int)save_animation_speed;
		
		setAnimationSpeed(animation_speed);
		current_animation_object.setSpeed((float)animation_speed);
	}
	
	/**
	 * @fn float getBulittmingFrameDecreaseRatio()
	 * @brief 불릿타임에서 감소하는 프레임 비율을 가져온다.
	 */
	public virtual float getBulittmingFrameDecreaseRatio(){
		return decrease_speed;
	}	
	
	/**
	 * @fn int getState()
	 * @brief 현재 캐릭터 상태의 정보를 획득한다.
	 */
	public virtual int getState(){
		return current_state;	
	}
}
