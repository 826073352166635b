/*
 * While the mouse button or a touch is held, a 120-unit ray from the cursor that hits a collider
 * with this object's name sends cansle_or_ok upward to selectButton.
 */
using UnityEngine;
[System.Serializable]
public class end_touch : MonoBehaviour {
	public bool cansle_or_ok;
	// Use this for initialization
	void Start () {
		
	}
	
void Update () {
		if(Input.GetMouseButton(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit =new RaycastHit();
			if(Physics.Raycast(ray,out hit,120)){
				if(hit.collider.name == gameObject.name)gameObject.SendMessageUpwards("selectButton",cansle_or_ok);
			}
		}
	}
}
