/*
 * Loads the credits scene when exactly one touch begins on this object.
 */
using System;

using UnityEngine;

[Serializable]
public class title_creadit_move : MonoBehaviour
{
    public virtual void Update() 
    {
	    if(Input.touchCount == 1)
        {
            Touch touch = Input.GetTouch(0);
            // A ray from the main camera through the touch point is cast up to 1200 units.
            Ray ray = Camera.main.ScreenPointToRay(touch.position);
            RaycastHit hit  = new RaycastHit();
            
            if(touch.phase ==  TouchPhase.Began
                && Physics.Raycast(ray,out hit,1200)
                && hit.collider.name == gameObject.name )
            {
                    Application.LoadLevel("creadits");
            }
        }
	}
    
    public virtual void Main() 
    {
    }
}
