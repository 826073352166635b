/*
 * Keeps this physics object hidden and weightless until activity() shows it, lets it fall and
 * hides best; hitting the object named bot_collider then calls Activity on action_text_manager.
 */
using UnityEngine;

public class score_bar_script : MonoBehaviour {
	
	
	public score_text action_text_manager ; 
	public GameObject best ;
	// Use this for initialization
	void Start () {
		gameObject.rigidbody.useGravity = false ; 
		gameObject.SetActiveRecursively(false) ; 
	}
	
	public void activity() { 
		gameObject.rigidbody.useGravity = true ; 
		gameObject.SetActiveRecursively(true) ; 
		best.SetActiveRecursively(false);
	}
	
	void OnCollisionEnter (Collision collider_object )
	{	
		if( collider_object.gameObject.name == "bot_collider" )
		{   
			action_text_manager.Activity();
		}
	}
}
