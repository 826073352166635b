/*
 * Recognizes a one-finger stroke that goes up and then right, and sends "nextGesture" to the
 * object set through receiveGameObjectName when such a stroke ends. first_y marks the upward part
 * and first_x the rightward part, and a move outside the limits of the current stage clears
 * success_denieun until the next touch begins. Frames with any other finger count are skipped.
 */
using UnityEngine;

[System.Serializable]
public class up_right : MonoBehaviour {
		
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
				
				success_denieun = true;
				first_x = false;
				first_y = false;
				first_position = get_touch.position;
				
				break;
			}
			case TouchPhase.Moved:
			{
				if(!first_y && !first_x){
					
					// Before the rise, drifting more than 30 right or 60 left fails. Rising more
					// than 20 re-bases the start point, and dropping more than 30 fails.
					if(first_position.x + 30 < get_touch.position.x || first_position.x - 60 > get_touch.position.x){
						first_x = true;
						success_denieun = false;
						
					}
					
					if(first_position.y + 20 < get_touch.position.y ){
						first_y = true;
						first_position = get_touch.position;
					}else if(first_position.y - 30 > get_touch.position.y ){
						first_y	  = true;
						success_denieun = false;
					}
					
				}else if(!first_x && success_denieun){
					
					// Example: after re-basing at (500,525), a move to (535,526) passes 530, so
					// first_x is set; in effect, drifting more than 30 left here fails.
					if(first_position.x + 30 < get_touch.position.x ){
						first_x = true;
						first_position = get_touch.position;
					}else if(first_position.x + 5 >= get_touch.position.x ){
						if(first_position.x - 30 > get_touch.position.x){
							success_denieun = false;
						}
					}
					
				}else if(first_y && success_denieun){
					
					// In the last stage, a swing more than 30 left or a drop of more than 30
					// clears success.
					if(first_position.x - 30 > get_touch.position.x ){
						success_denieun = false; 
					}else{
						
						if(first_position.y - 30 > get_touch.position.y ){
							success_denieun = false; 
						}
					}
					
				}
				
				
				break;
			}
			case TouchPhase.Ended:
			{
				// Completion needs first_x, so a stroke that only rises does not count.
				if(success_denieun && first_x){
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
