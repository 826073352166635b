/*
 * Fades this renderer's alpha up and down as a flash. Update raises alpha by fadeDir * fadeSpeed
 * per second; at max_alpha it either stops (flash_start_first) or turns to a slower fade down and
 * marks next_action. When alpha reaches 0 after that, it fades up again until flash_count cycles
 * are done, then resets and sends fadeActionEnd to last_coll_function_object if one is set.
 * activityFlash moves the object into view and starts a flash. Start parks it at x 2000 unless
 * flash_red is set.
 */
using UnityEngine;

[System.Serializable]
public class story_hide : MonoBehaviour
{
	public int flash_count;
	public float fadeSpeed = 0.3f;
	public float max_alpha;
	public float activity_position_x;
	public float activity_position_y;
	public bool flash_red;
	public bool flash_start_first;
	private GameObject last_coll_function_object;
	private float alpha;
	private float fadeDir = 1;
	private bool next_action;
	private bool activity;
	private int current_flash = 1;
	private readonly float wait_position_x = 2000;

	public void Update()
	{
		if (activity)
		{
			// E.g. fadeSpeed 0.3 and max_alpha 0.6: the rise from 0 takes 2 s and the fall at -0.1
			// * 0.3 = 0.03 per second takes 20 s.
			alpha += fadeDir * fadeSpeed * Time.deltaTime;
			Color color = renderer.material.color;
			color.a = alpha;
			renderer.material.color = color;
			if (alpha >= max_alpha)
			{
				Color max_color = renderer.material.color;
				max_color.a = max_alpha;
				renderer.material.color = max_color;
				if (!flash_start_first)
				{
					fadeIn();
					next_action = true;
				}
				else
				{
					activity = false;
				}
			}
			else if (alpha <= 0 && next_action)
			{
				// current_flash counts up-down cycles from 1, so flash_count 2 gives two full
				// flashes before stopping.
				if (current_flash == flash_count)
				{
					if (last_coll_function_object)
					{
						last_coll_function_object.SendMessage("fadeActionEnd");
					}
					activity = false;
					next_action = false;
					alpha = 0;
					current_flash = 1;
				}
				else
				{
					next_action = false;
					fadeOut();
					current_flash = current_flash + 1;
				}
			}
		}
	}

	public void fadeIn()
	{
		// Negative direction at a tenth of the upward rate.
		fadeDir = -0.1f;
	}

	public void fadeOut()
	{
		fadeDir = 1;
	}

	public void activityFlash()
	{
		activity = true;
		Vector3 position = transform.localPosition;
		position.x = activity_position_x;
		transform.localPosition = position;
		position = transform.localPosition;
		position.y = activity_position_y;
		transform.localPosition = position;
		// With max_alpha at or below 1, the first Update already reaches the maximum and moves
		// straight to the fade down.
		alpha = 1;
		fadeOut();
	}

	public void Start()
	{
		alpha = 0;
		if (!flash_red)
		{
			Vector3 position = transform.localPosition;
			position.x = wait_position_x;
			transform.localPosition = position;
		}
		if (flash_start_first)
		{
			activity = true;
		}
		fadeOut();
	}
}
