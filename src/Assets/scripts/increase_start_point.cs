/*
 * Opens a tap section when the player reaches its trigger. It counts the hurdle, activates the
 * increase_touch_button controller, spawns its tap UI, shows the character's effect line and hands
 * the controller this script. The controller then calls PlusPoint on each tap, which forwards
 * hurdle_point, stored by setPoint, to the character.
 */
using UnityEngine;

//키 입력 버튼 활성화 ,ui 출력
[System.Serializable]
public class increase_start_point : MonoBehaviour{
	
    private increase_touch_button increase_controller;
    private GameObject character_;
    private GameObject char_effect;
    public int hurdle_point;
    
    public virtual void Start(){
        
        this.character_ = GameObject.Find("character");
        
        GameObject temp_increase_controller = GameObject.Find("increase_controller");
        this.increase_controller = (increase_touch_button)temp_increase_controller.GetComponent(typeof(increase_touch_button));
    }
    
    public virtual void Awake(){
        this.char_effect = GameObject.Find("/CharacterManager/character/increase_line");
    }
    
    public virtual void setPoint( int point_  ){
        //점수저장
        hurdle_point = point_;
    }
    
    public virtual void PlusPoint(){
        //키입력 완료시 점후를 캐릭터에게 넘겨줌
        character_.SendMessage("totalPlussPointSendCharacter", hurdle_point);
    }
    
    public virtual void OnTriggerEnter( Collider collision  ){
       
        if(collision.gameObject.tag == "Player") {//히어드 시작지점에 도달했을때
            
            GameObject count_hurdle = GameObject.Find("/hurdle");
            count_hurdle.SendMessage("hurdleCount"); //주머니 판정 횟수 변경
           
            // setUiOn(true) also moves the button back to its starting x, which undoes the
            // off-screen x of -1000 the controller sets when it hides itself.
            increase_controller.setActivity(true); //히트제어 스크립트 활성화
            increase_controller.setUiOn(true); //렌더러 활성화

            increase_controller.gameObject.SendMessage("uiTouch");//버튼 출력
            char_effect.active = true;
            
            // Only this call sets the controller's reference, so without it taps would reach no
            // start point, or the one registered last.
            increase_controller.setHurdleScript((increase_start_point)gameObject.GetComponent( typeof(increase_start_point) ));
        }
    }

	
    public virtual void Main(){
        
        
        
        
    }
 
}
