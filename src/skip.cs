/*
 * When a click's ray (up to 1200 units) hits a collider named like this object, plays the
 * selectButton sound and sends StoryEnd to this object and its ancestors.
 */
using UnityEngine;

[System.Serializable]
public class skip : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = default(RaycastHit);
			if (Physics.Raycast(ray, out hit, 1200f) && hit.collider.name == gameObject.name)
			{
				GameObject sound_manager = GameObject.Find("/sound_manager");
				sound_manager.SendMessage("selectButton");
				gameObject.SendMessageUpwards("StoryEnd");
			}
		}
	}
}
