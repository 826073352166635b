/*
 * Makes this object a touch button. A touch that begins on it plays the select sound and adds a
 * click marker as a child. Lifting the finger while still over it sends selectButton with
 * cansle_or_ok up the hierarchy.
 */
using UnityEngine;

public class warning_button : MonoBehaviour {
	
	public bool cansle_or_ok ; 
	public GameObject click ; 
	bool first_touch = false; 
	
	GameObject click_object ; 
	
	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
		if( Input.touchCount == 1 ) {
			
			
			Touch tap = Input.GetTouch(0);
			Ray ray = Camera.main.ScreenPointToRay (tap.position);
			RaycastHit hit = new RaycastHit();
			
			if( tap.phase == TouchPhase.Began ) {
				// The hit test casts a ray up to 1200 units from the main camera and matches by
				// collider name, so any collider sharing this object's name also counts.
				if (Physics.Raycast(ray, out hit , 1200) && hit.collider.name == gameObject.name ) {
					
					GameObject sound_manager = GameObject.Find("/sound_manager") ; 
					sound_manager.SendMessage("SelectSound") ;
					
					click_object = (GameObject)Instantiate(click,new Vector3(0,0,0), Quaternion.identity);
					click_object.transform.parent = this.transform ; 
					click_object.transform.localPosition = new Vector3(0,0,click_object.transform.localPosition.y + 0.4f);
					
					first_touch = true ; 
				}
				
			} else if( tap.phase == TouchPhase.Ended || tap.phase == TouchPhase.Canceled) {
				
				// selectButton fires only for an Ended touch that is still over the button and
				// began there.
				if (tap.phase == TouchPhase.Ended && Physics.Raycast(ray, out hit , 1200) && hit.collider.name == gameObject.name && first_touch == true ) { 
					
					gameObject.SendMessageUpwards("selectButton",cansle_or_ok) ;
					
					
				}
				
				// The marker is removed on every Ended or Canceled touch that began on the button,
				// whether or not it was released over it.
				if( first_touch == true ) { 
					Destroy(click_object) ; 
					first_touch = false ; 
				}
			}
		}
		
		
		
		
	}
}
