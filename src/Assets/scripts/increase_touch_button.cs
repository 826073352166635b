using UnityEngine;
//키 입력 bitween버튼 스크립트
//increase_touch_button.cs
[System.Serializable]
public class increase_touch_button : MonoBehaviour{

  
    public float increase_quantity; //키입력 키 강도 할당
    public gesture_manager gesture_manager_object; // 직히기 시간 완료시 키 입력 버튼 없애기 위함
    
    private char_move action_speed_increase; // 키입력 강도 제어 (캐릭터에게 속도 관련 event 발생)
    private CharacterActionManager character_state; //캐릭터 상태 받아와 키 버튼 0일때만 활성화
    private float first_position; // x좌표 초기치 ,키 버튼 event비활성화시 실제 typescreen위치가 아닌 정가운데로 이동함으로 다시 원위치하기 위한것
    private bool last_contrller_judgment=false;//키 입력버튼 활성화 여부
    private bool first_judgment = true; //키입력 초기치 변수 
    private increase_start_point increase_hurdle_script; //점수 부여를 위한 히어드 시작지점 스크립트
    private bool ui_on = true;//ui 활성화

    /// <summary>
    /// Start runs before the first Update parks the button at -1000, so first_position keeps the
    /// real on-screen x.
    /// </summary>
    public virtual void Start(){
    
        
        GameObject character_manager = GameObject.Find("CharacterManager");
        this.action_speed_increase = (char_move) character_manager.GetComponent(typeof(char_move));
        
        
        GameObject character_object = GameObject.Find("character");
        this.character_state =  (CharacterActionManager)  character_object.GetComponent( typeof(CharacterActionManager));
        
        //초기치 수집
        this.first_position = gameObject.transform.position.x;
        
   
    }
    
    /// <summary>
    /// Must be set before a tap reaches PlusPoint. increase_start_point sets it when the player
    /// enters.
    /// </summary>
    public virtual void setHurdleScript( increase_start_point script  ){
        this.increase_hurdle_script = script;
    }
    
    public virtual void OnEnable(){
        //플레이어가 텍스쳐를 클릭상태인데 재시작버튼 누르면 터치 활성화상태로 시작이 되어 에러가 발생함으로 초기화를 해줍니당
        this.last_contrller_judgment = false;

    }
    
    /// <summary>
    /// Deactivating the object also stops Update until something activates it again.
    /// </summary>
    public virtual void setActivity( bool judgment  ){
        gameObject.SetActiveRecursively(judgment);
    }
    
    
    //안드로이드 이벤트
    public virtual void Update(){
    	if(Time.timeScale == 0) return; //시간이 멈춘 동안(일시정지)은 받지 않는다
        //this.first_judgment == true는 처음 시작지점 도달시 초기화
    	if(false == this.last_contrller_judgment && false == this.first_judgment){
        	
            // Only a single-finger touch in its Began phase counts. Each tap adds
            // increase_quantity speed and one set of points, holding does not repeat, and two
            // fingers are ignored.
            if(1 == Input.touchCount){
                //터치상태이면
                if(Input.GetTouch(0).phase == TouchPhase.Began){
                    //캐릭터 속도 변경
                    action_speed_increase.increaseSpeed(this.increase_quantity);
                    //점수부여 ,increase_start_point 클래스에서 수행
                    this.increase_hurdle_script.PlusPoint();
                }
            }
            
            if(true == this.ui_on){ //시작지점에서 버튼이 활성화시킬 시점
                // When gestureActivity() returns true, the button is parked, its UI removed and
                // the speed reset.
                if(true == this.gesture_manager_object.gestureActivity()){//직히기 시간 완료시
                    //버튼을 화면 밖으로 이동시켜 비활성화된 것처럼 보이게 함
                    Vector3 button_position = gameObject.transform.position;
                    // -1000 moves the button off screen. first_position is used later to bring it
                    // back.
                    button_position.x = -1000;
                    gameObject.transform.position = button_position;
                    
                    gameObject.SendMessage("DeleteUi");//시간이 지난후에 ui 지우기
                    this.action_speed_increase.increaseSpeedReset();//캐릭티 속도 초기화
                    
                    //flag
                    this.last_contrller_judgment = true;
                    this.ui_on = false;
                    
                    
                    setActivity(false);
                    
                }
            }
        }
        else if(false == this.first_judgment){
        	// Any state other than STATE_RUN re-arms ui_on. The button is restored only after
        	// returning to STATE_RUN while gestureActivity() is false.
        	if((int)StateType.STATE_RUN != character_state.getState()){
        		//캐릭터 상태 변하면 다시 제어 활성화
        		this.ui_on = true;
        	}
        	else if((int)StateType.STATE_RUN == character_state.getState() && true == this.ui_on &&
                  false == this.gesture_manager_object.gestureActivity()){
            //캐릭터가 다시 idle 상태이면 터치 스크립트 재활성화
            //비활성화 되기전 초기치의 spritesheet 좌표로 다시 이동
            Vector3 button_position = gameObject.transform.position;
            button_position.x = first_position;
            gameObject.transform.position = button_position;
            gameObject.SendMessage("uiTouch");
            
            //flag
            this.last_contrller_judgment = false;
            
            setActivity(true);
        }
        }
        
        
        // On the first Update the branches above are skipped, because first_judgment is still
        // true. This block then hides and deactivates the button so it starts out of play.
        if(this.first_judgment == true){
            //게임 시작시 최초 한번 initialize를 위한 변수
            this.first_judgment = false;
            //비활성화 기능은 위의 텍스처가 움직이는 기능과 동일
            Vector3 button_position = gameObject.transform.position;
            button_position.x = -1000;
            gameObject.transform.position = button_position;
            
            gameObject.SendMessage("DeleteUi");
            this.action_speed_increase.increaseSpeedReset();
            
            //flag
            this.last_contrller_judgment = true;
            this.ui_on = false;
            
            setActivity(false);
        }
    }
    
    //public function
    public virtual void setUiOn( bool active  ){
        // true also moves the button back to first_position. false only clears the flag and leaves
        // the position unchanged.
        this.ui_on = active;
        
        if(true == this.ui_on){
            Vector3 button_position = gameObject.transform.position;
            button_position.x = first_position;
            gameObject.transform.position = button_position;
            
        }
        
    }

	
    public virtual void Main(){
        
        
        
        
    }
}
