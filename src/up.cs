/*
 * Recognizes a one-finger upward stroke, and sends "nextGesture" to the object set through
 * receiveGameObjectName when it ends. first_y marks a valid rise, and first_x here only marks a
 * failure from sideways drift.
 */
using UnityEngine;

[System.Serializable]
public class up : MonoBehaviour {
		
	private Vector3        first_position;
	private bool success_denieun;
	
	private bool	first_x;
	private bool	first_y;
	
	private GameObject nowGameObject;
	
	public virtual void receiveGameObjectName(string game_object_name)
	{
		
		this.nowGameObject = GameObject.Find (game_object_name);
	}
	
	public virtual void  Update (){
		
		if(1 == Input.touchCount){
			Touch get_touch = Input.GetTouch(0);
			
			switch(get_touch.phase){
			case TouchPhase.Began:
			{
				
				this.success_denieun = true;
				this.first_x = false;
				this.first_y = false;
				this.first_position = get_touch.position;
				
				break;
			}
			case TouchPhase.Moved:
			{
				if(!this.first_y && !this.first_x){
					
					// Sideways drift of more than 80 fails the touch, but the checks below still
					// run in the same frame.
					if(first_position.x - 80 > get_touch.position.x || first_position.x + 80 < get_touch.position.x){
						this.first_x = true;
						this.success_denieun = false;
						
					}
					
					// Example: start (500,500), then (505,525) is above 520, so first_y is set and
					// the start moves there; a first move more than 10 down fails.
					if(first_position.y + 20 < get_touch.position.y ){
						this.first_y = true;
						this.first_position = get_touch.position;
					}else if(first_position.y - 10 > get_touch.position.y ){
						this.first_y	  = true;
						this.success_denieun = false;
					}
					
				}else if(!first_x && success_denieun){
					
					// After the rise, drifting more than 60 sideways or dropping more than 30
					// clears success.
					if((first_position.x - 60 > get_touch.position.x ) || (first_position.x + 60 < get_touch.position.x ) || (first_position.y - 30 > get_touch.position.y) ){
						success_denieun = false; 
					}
					
				}				
				
				break;
			}
			case TouchPhase.Ended:
			{
				if(success_denieun && first_y){
					nowGameObject.SendMessage("nextGesture");
				}
				break;
			}
			default:
			{
				break;
			}
			}
		}
	}
}
