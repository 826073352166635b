/*
 * Recognises a one-finger stroke that moves right by more than 20 pixels and then drops by more
 * than 30. On release it sends nextGesture to the object named through receiveGameObjectName.
 * first_x and first_y record which leg has been seen, first_position is moved to the point of each
 * turn, and any move outside the allowed bands clears success_denieun.
 */
using UnityEngine;

[System.Serializable]
public class dekiyok : MonoBehaviour {
	
	private Vector3 first_position;
	private bool success_denieun;
	private bool first_x;
	private bool first_y;
	
	private GameObject nowGameObject;
	
	public void  receiveGameObjectName ( string game_object_name  ){
		// Must be called before a stroke ends, or Update has no target to send to.
		nowGameObject = GameObject.Find(game_object_name);
	}

	void  Update (){
		
		
		if(Input.touchCount == 1) {
  				Touch touch = Input.GetTouch( 0 );
  				if( touch.phase == TouchPhase.Began ) {
  					this.success_denieun = true;
  					this.first_x = false;
  					this.first_y = false;
  					this.first_position = touch.position;
  				}else if( touch.phase == TouchPhase.Moved ) {
  					//現在のタッチ座標（最初のタッチ座標）
  					if(this.first_y==false && this.first_x==false){
  						// Screen y grows upward, so before the rightward leg the touch may drift
  						// at most 40 pixels down or 60 up from where it started.
  						if((this.first_position.y - 40) <= touch.position.y && 
  						 this.first_position.y + 60 >= touch.position.y){
  						
  						}else{
  							this.first_y = true;
  							this.success_denieun = false;
  						
  						}
  						
  						
  						if(this.first_position.x + 20 >= touch.position.x){
  							if(this.first_position.x - 30 <= touch.position.x){
  							
  							}else{
  								this.first_x = true;
  								this.success_denieun = false;
  							
  							}
  						
  						}else{
  							// Moving right by more than 20 pixels completes the first leg and sets
  							// the anchor there; moving left by more than 30 fails instead.
  							this.first_x = true;
  							this.first_position = touch.position;
  							
  						}
  					
  					}else if( this.first_y == false && this.success_denieun == true) {
  						
  						// After the rightward leg, a drop of more than 30 below the anchor records
  						// the second leg, and rising more than 30 above it fails. Example: a start
  						// at (100,500), then (130,495) sets first_x, then (132,450) sets first_y.
  						if(this.first_position.y - 30 <= touch.position.y){
  							if(this.first_position.y - 5 <= touch.position.y){
  								if( this.first_position.y + 30 >= touch.position.y){
  								
  								}else{
  									this.success_denieun = false;
  								
  								}
  							}
  						
  						}else{
  							this.first_y = true;
  							first_position = touch.position;
  						
  						}
  						
  						
  						
  					}else if( this.first_x == true && this.success_denieun == true) {
  						// During the drop, falling more than 50 below the new anchor or moving
  						// more than 30 left fails.
  						if(this.first_position.y - 50 <= touch.position.y){
  						
  						}else{
  							this.success_denieun = false;
  						
  						}
  							
  						if(this.first_position.x - 30 <= touch.position.x){
  						
  						}else{
  							this.success_denieun = false;
  						
  						}
  						
  					}
  					
  				}else if( touch.phase == TouchPhase.Ended ) {
  				
  					// Fires only if the drop was reached and no band was broken.
  					if(this.success_denieun == true && this.first_y == true){
  					
  						nowGameObject.SendMessage("nextGesture");
  					
  					}
  				
  				
  				
  				
  				}//if
  				
  				
  			}//if
	}
}
