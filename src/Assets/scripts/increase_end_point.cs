/*
 * Closes a tap section when the player reaches its trigger. It removes the controller's spawned
 * tap UI, clears the controller's UI flag, deactivates the controller object and hides the
 * character's increase_line effect. Awake and Start find these objects by name beforehand.
 */
using UnityEngine;
[System.Serializable]
public class increase_end_point : MonoBehaviour{
	
    private increase_touch_button increase_controller;
    private GameObject char_effect;
    
    public virtual void Start(){
        GameObject temp_increase_controller = GameObject.Find("increase_controller");
        this.increase_controller = (increase_touch_button)temp_increase_controller.GetComponent(typeof(increase_touch_button));
    }
    
    public virtual void Awake(){
        this.char_effect = GameObject.Find("/CharacterManager/character/increase_line");
    }
    
    public virtual void OnTriggerEnter( Collider collision  ){
       
        if(collision.gameObject.tag == "Player") {// 히어드 종료지점에 도달 했을때의 이벤트
            
            increase_controller.gameObject.SendMessage("DeleteUi");
            increase_controller.setUiOn(false);// ui 비활성화
            increase_controller.setActivity(false);// 스크립트 비활성화
            char_effect.active = false;
            
        }
    }
	
    public virtual void Main(){
        
        
        
        
    }
}
