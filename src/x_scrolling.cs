/*
 * Moves this object along its x each physics tick by (scroll_speed + char_increase_speed) per
 * second while update_judgment is on. setSpeed and increaseBackgroud choose a factor by exact
 * GameObject name; other names keep their speeds.
 */
using UnityEngine;

[System.Serializable]
public class x_scrolling : MonoBehaviour
{
	private float scroll_speed;
	public bool update_judgment = true;
	public float base_speed = 500f;
	private float default_scroll_speed;
	private float char_increase_speed;

	public void Start()
	{
		default_scroll_speed = scroll_speed;
	}

	public void FixedUpdate()
	{
		if (update_judgment)
		{
			transform.Translate(Time.fixedDeltaTime * (scroll_speed + char_increase_speed), 0f, 0f);
		}
	}

	public void setSpeed(float speed_factor)
	{
		// E.g. setSpeed(10) gives -9 for background_layer1, 15 for background_layer3 and 10 for
		// Foreground_Objects.
		if (gameObject.name == "background_layer1")
		{
			scroll_speed = -speed_factor * 0.9f;
		}
		else if (gameObject.name == "background_layer3")
		{
			scroll_speed = speed_factor * 1.5f;
		}
		else if (gameObject.name == "Foreground_Objects")
		{
			scroll_speed = speed_factor;
		}
	}

	public void increaseBackgroud(float increase)
	{
		if (gameObject.name == "background_layer1")
		{
			char_increase_speed = -increase * 0.9f;
		}
	}

	public void setBackground(bool judgment)
	{
		update_judgment = judgment;
	}

	public void NextSecenActionFade()
	{
		// Only resumes movement; speeds are unchanged.
		update_judgment = true;
	}
}
