/*
 * When the object named character enters the trigger, this sets the player's action to hurdle_type
 * and the background speed to character_speed. It then sends SpeedControlPlay to components on
 * this object, such as a frame-driven speed control script.
 */
using UnityEngine;

//히어드의 끝지점 충돌체에 부착 ...
//속도 증가

[System.Serializable]
public class type3_player : MonoBehaviour{
    public int character_speed; //속도
    public hurdleType hurdle_type; // hold
    public bool isSuccess; //성공여부
    
    private BackgroundManager background;
    
    /// <summary>
    /// Returns 1 when isSuccess is set, else 0.
    /// </summary>
    public virtual int getSuccess(){

        if(false == this.isSuccess){
            return 0;
            
        }
        return 1;
    }
    
    public virtual void OnTriggerEnter( Collider col  ){

        if(col.name.Equals("character")){
            if(null == background){
                GameObject background_manager = GameObject.Find("background_manager");
                background = (BackgroundManager) background_manager.GetComponent( typeof(BackgroundManager));
                // This runs only while background is still unset, so -1 is replaced just once. For
                // example, entering at speed 8 stores 8, and later entries reuse it.
                if(-1 == this.character_speed) this.character_speed = (int)background.getCharacterCurrentSpeed();//전전 속도를 유지

            }
            
           
            //플레이어 애니매이션 변경
            GameObject player = col.gameObject;
            ResponseController player_action = (ResponseController) player.GetComponent( typeof(ResponseController));
            player_action.changeAction(this.hurdle_type);
            
            //플레이어 속도변경
            background.setSpeed(this.character_speed);
            //속도 조절 다시 시작 ,SpeedControlPlay() 함수 스크립트로 명령전달

            gameObject.SendMessage("SpeedControlPlay");
            
        }
       
    }
    
    public virtual void OnTriggerExit( Collider col  ){
      

    }
    
    public virtual void Main(){
        
        
        
    }
}
