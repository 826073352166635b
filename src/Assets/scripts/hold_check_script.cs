using UnityEngine;

[System.Serializable]
public class hold_check_script : MonoBehaviour{

    public bool always_success;//무조건 성공인 경우 테이터베이스에 따른 구분
    public float allocate_time; //히스토리컬고스트가 대기하는 시간
    private enemy_gesture enemyGesture; //적 제스처 스크립트
    private float basic_time;
    private float start_time; //게임시작후 경과시간
    private game_sound_effect gesture_effect_sound; //사운드이펙트 스크립트
    private char_move cha_player; //캐릭터 속도조절
    private CharacterActionManager player_character; //현재 캐릭터의 상태를 불러오기
    private enemyActionManager enemy_character; //현재 적 상태
    private gesture_manager time_manager_script; //기존남은 시간 스크립트
    private hold_button holdButton; //상태 버튼 스크립트
    private BackgroundManager background; //배경 스크립트
    private bool isGameOver;//모션을 유지하지 못한 경우 게임오버두 출력해야하기 때문에 이경우에 대한 저장 변수
    private enemy_move enemy_speed_script; //적 속도를 조절하기 위해 필요한 스크립트
    private GameObject touch_ui_finger;
    private GameObject player_temp;
    public int hurdle_point;

    public virtual void Start(){
        
        GameObject gesture_object = GameObject.Find("gesture_manager");
        this.time_manager_script = (gesture_manager) gesture_object. GetComponent (typeof(gesture_manager));
        
        GameObject background_manager = GameObject.Find("background_manager");
        this.background = (BackgroundManager) background_manager.GetComponent (typeof(BackgroundManager));
        
        GameObject character_manager = GameObject.Find("CharacterManager");
        this.cha_player = (char_move) character_manager.GetComponent (typeof(char_move));
        
        //적이 총의 키위치에 도달해도 멈추지 않도록 속도조절을 담당하는 스크립트
        GameObject enemy_manager =  GameObject.Find("enemy_character");
        this.enemyGesture = (enemy_gesture) enemy_manager.GetComponent(typeof(enemy_gesture));
        this.enemy_character =  (enemyActionManager)  enemy_manager.GetComponent( typeof(enemyActionManager));
        this.enemy_speed_script = (enemy_move) enemy_manager.GetComponent (typeof(enemy_move));
        
        this.player_temp = GameObject.Find("character");
        this.player_character = (CharacterActionManager)  player_temp.GetComponent( typeof(CharacterActionManager));//현재 플레이어 애니매이션 정보를 받기위해
        
        BoxCollider col = GetComponent( typeof(BoxCollider)) as BoxCollider;
        
        //몇초 전부터 반응하는 시간 배분 하는걸 반영
        float total_time =  allocate_time * this.cha_player.getMaxSpeed(); // 반응시간과 컬라이더의 길이(히어드의 속도)를 연동시킴
        col.size = new Vector3(total_time, col.size.y, col.size.z); //힛 컬라이더의 크기를 변경
        Vector3 pluss_position = col.transform.localPosition;
        // The box is centred on the transform, so moving it back by half its width puts its front
        // edge at the old centre. For example, width 600 shifts it by -300. This moves the whole
        // object, not only the collider.
        pluss_position.x = col.transform.localPosition.x - col.size.x/2; // 컬라이더의 중심이 정가운데 있기 때문에 그만큼인 절반만 이동함
        col.transform.localPosition = pluss_position; //움직이는 대신 위치만 지점만 후방으로 이동함.
    }
    
    /// <summary>
    /// GameObject.Find only returns active objects, so hold_touch is found here in Awake, while it
    /// is still active.
    /// </summary>
    public virtual void Awake(){
        //손가락 비활성화 연동 부분
        this.touch_ui_finger = GameObject.Find("/UI/hold_touch");
    }

    
    /// <summary>
    /// Forces the hold to count as held, both when entering and when leaving the zone.
    /// </summary>
    public virtual void alsu( bool ok  ){
      
        this.always_success = ok;
    }
    
    /// <summary>
    /// Stored until the player leaves the zone, then sent as points if the hold succeeded.
    /// </summary>
    public virtual void setPoint( int point_  ){
        //hold 모션이 끝나고 플레이어에게 전달해주기위해서 저장하는 부분
        hurdle_point = point_;
    }
    
    /// <summary>
    /// Each Player entry fetches the hold button again and starts the gesture timer with
    /// allocate_time.
    /// </summary>
    public virtual void OnTriggerEnter( Collider col  ){
        
        if(col.tag.Equals("Player")){
           
            //hold 스크립트 연동
            GameObject hold_button_object =  GameObject.Find("/UI/hold_button");
            holdButton = (hold_button) hold_button_object.GetComponent(typeof(hold_button));
           
            time_manager_script.GestureActivity(this.allocate_time);
            this.touch_ui_finger.SetActiveRecursively(true);

            // Entering without the button held fails at once. holdButton is cleared so that Stay
            // and Exit neither fail again nor award points.
            if(false == holdButton.getHoldStatus() && false == this.always_success){
                this.touch_ui_finger.SetActiveRecursively(false);

                holdButton.active = false;
                isGameOver = true;
                holdButton = null;
             
            }
            
        }
        
    }
    
    /// <summary>
    /// Only runs while holdButton is non-null, so a failure is flagged at most once per pass.
    /// Releasing the button midway fails the same way.
    /// </summary>
    public virtual void OnTriggerStay( Collider col  ){
        //사용중에 hold 버튼을 떼버리면 게임오버 처리를 하는 부분
        if(col.tag.Equals("Player")){
            if(null != holdButton){
                if(false == holdButton.getHoldStatus()){
            
                    if(false == this.always_success){
                        holdButton.active = false;
                        this.touch_ui_finger.SetActiveRecursively(false);
                        isGameOver = true;
                        holdButton = null;
                    }
                }
            }
          
        }
        
    }
    

    /// <summary>
    /// The failure work is done once here, in the next fixed step, and then the flag is cleared.
    /// </summary>
    public virtual void FixedUpdate(){
        
        if(isGameOver){
            
            // Reaches fail() on this object or its parents, such as hold_fail_send_upward spawning
            // the bags.
            gameObject.SendMessageUpwards("fail");//hold 실패메세지를 전달해서 주머니가 떨어지도록하는 부분
            
            
            GameObject.Find("/UI").SendMessage( "OnHoldButton",false );
            this.touch_ui_finger.SetActiveRecursively(false);
            
            // Needs a parent object that handles DeleteUi.
            gameObject.transform.parent.SendMessage("DeleteUi");//ui 제거
            
            time_manager_script.GestureDisable();
            
            isGameOver = false;
        }
    }
    /// <summary>
    /// Every Player exit ends the hold action, removes the UI and disables the hold button. Points
    /// are given only if holdButton survived, meaning no failure was flagged.
    /// </summary>
    public virtual void OnTriggerExit( Collider col  ){
        
        if(col.tag.Equals("Player")){
            
            
            GameObject temp_player = GameObject.Find("character");
            ResponseController player_action = (ResponseController) temp_player.GetComponent( typeof(ResponseController));
            player_action.changeAction(hurdleType._HOLD_END);
            
            gameObject.transform.parent.SendMessage("DeleteUi");//ui 제거
            
            time_manager_script.GestureDisable();
            GameObject.Find("/UI").SendMessage( "OnHoldButton",false );
            
            if(null != holdButton){
                if(true == holdButton.getHoldStatus() || true == this.always_success ){//사용자가 버튼을 끝까지 누르고 있었으면 점수를 부여하는 부분
                    player_temp.SendMessage("SuccessHurdleEffect") ;
                    holdButton.active = false;
                    this.touch_ui_finger.SetActiveRecursively(false);
                    
                    // Points go to the object that left the trigger, not to player_temp.
                    col.gameObject.SendMessage("totalPlussPointSendCharacter",this.hurdle_point);
                    
                }
            }
            
        }
        else if(col.tag.Equals("Enemy")){
            
            // The enemy only gets its hold action ended; no score or UI changes happen for it.
            GameObject temp_enemy = GameObject.Find("enemy_character");
            ResponseControllerEnemy enemy_action = (ResponseControllerEnemy) temp_enemy.GetComponent( typeof(ResponseControllerEnemy));
            enemy_action.changeAction(hurdleType._HOLD_END);
         
        }
   
    }

    
    public virtual void Main(){
        
        
        
        
    }
}
