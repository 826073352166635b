/*
 * Ends a hold warning when the player's collider enters its trigger: it stops the warning sound,
 * calls the warning image's animation with 0, and asks the UI to show the hold button. Start looks
 * up both targets by scene path.
 */
using UnityEngine;
[System.Serializable]
public class hold_warning_end : MonoBehaviour{

    private gesture_change_texture hold_warning;//hold 모션 주머니 이미지를 연속으로 출력되기 위함
    private GameObject sound_manager; //주의 사운드를 끊기위함
    
    public virtual void Start(){
        sound_manager = GameObject.Find("/sound_manager");
        
        GameObject current_hold_warning = GameObject.Find("/UI/gesture_array/hold_warning");
        hold_warning = (gesture_change_texture)current_hold_warning.GetComponent( typeof(gesture_change_texture) );
        
        
    }
    public virtual void SetPosition_warring_end( float position_x  ){
       
        // Translate moves relative to the current position, so repeated calls add up rather than
        // set x.
        transform.Translate(position_x, 0,0);
        
    }
    
    
    public virtual void OnTriggerEnter( Collider col  ){
        if(col.tag.Equals("Player")){
            sound_manager.SendMessage("holdWarringSoundEnd");
            hold_warning.GestureActivityAnimation(0);
           
            GameObject.Find("/UI").SendMessage( "OnHoldButton",true );
            
            
        }
                
    }
    
    
    public virtual void Main(){
        
        
        
        
    }
}
