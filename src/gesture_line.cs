/*
 * Moves a TrailRenderer along with the first touch, so the finger leaves a short fading line. Each
 * touch position is cast through the main camera to a point 4 units along the ray, and only x and
 * y are copied, so the object keeps its own z.
 */
using UnityEngine;

[System.Serializable]
public class gesture_line : MonoBehaviour {

	private TrailRenderer line;
	private float line_distance;

	public gesture_line ()
	{
		this.line_distance = 1.0f;
	}

	public virtual void  Start (){
		// The object's renderer must be a TrailRenderer, or this cast throws.
		line = (TrailRenderer)renderer;
	}

	public virtual void  Update (){
		if(Input.touchCount > 0){

			Touch get_touch = Input.GetTouch(0);

			switch(get_touch.phase){

				case TouchPhase.Began:
				{

					Ray ray = Camera.main.ScreenPointToRay(get_touch.position);
					Vector3 touch_point = ray.GetPoint(4.0f);
					Vector3 line_position = this.gameObject.transform.position;
					line_position.x = touch_point.x;
					line_position.y = touch_point.y;
					this.gameObject.transform.position = line_position;
					// Trail time 0 drops the trail at once, so the jump to a new touch point draws
					// no streak from the previous stroke's end.
					line.time = 0.0f;

					break;
				}
				case TouchPhase.Moved:
				{
					// Restoring 0.2 seconds lets points laid while dragging fade out after that
					// long.
					line.time = 0.2f;
					Ray ray = Camera.main.ScreenPointToRay(get_touch.position); 
					Vector3 touch_point = ray.GetPoint(4.0f);
					Vector3 line_position = this.gameObject.transform.position;
					line_position.x = touch_point.x;
					line_position.y = touch_point.y;
					this.gameObject.transform.position = line_position;

					break;
				}
				case TouchPhase.Ended:
				{
					line.time = 0.2f;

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
