/*
 * Gives the player's ResponseController the failed upfloor-end action and type-2 fail speed
 * control on entry, but only after allowFailPointResponse has armed the trigger.
 */
using UnityEngine;

[System.Serializable]
public class d : MonoBehaviour {

	/// <summary>
	/// Starts false and is cleared again when the player leaves, so the trigger must be re-armed
	/// before each pass.
	/// </summary>
	private	bool		is_allowed;

	public virtual void  allowFailPointResponse (){
		this.is_allowed = true;
	}

	public virtual void  OnTriggerEnter ( Collider collision  ){
	
		if (this.is_allowed && (collision.gameObject.tag == "Player")) {
		
			ResponseController response_controller = (ResponseController)collision.gameObject.GetComponent (typeof(ResponseController));
			response_controller.changeAction (hurdleType._LIKE_UPFLOOR_FAIL_END);
			response_controller.executeAdditionalAction (speedControlState._TYPE2_FAIL_UPFLOOR_END_SPEED_CONTROL);

		}
	}
	
	public virtual void  OnTriggerExit ( Collider collision  ){
		
		if (collision.gameObject.tag == "Player") {
			this.is_allowed = false;
		}

	}
}
