/*
 * Moves the camera up and down between stacked heights kept in fixed_position_y, which is seeded
 * with the start y. ViewUp pushes a new top (current y plus the offset) and moves up until y
 * passes max_position_y. The ViewDown methods pop entries and move down until y falls below
 * current_position_y, then clamp there and stop. FixedUpdate does the stepping and clamping,
 * ending each move by clearing activity.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class view_move_camera : MonoBehaviour
{
	public float fixed_max_position_y;
	public float fixed_speed;
	private UnityScript.Lang.Array fixed_position_y;
	private float current_speed;
	private float max_position_y;
	private bool activity;
	private float current_position_y;

	public void Start()
	{
		fixed_position_y = new UnityScript.Lang.Array();
		max_position_y = fixed_max_position_y;
		current_position_y = camera.transform.position.y;
		fixed_position_y.Push(current_position_y);
		current_speed = 0;
	}

	public void FixedUpdate()
	{
		if (activity)
		{
			if (camera.transform.position.y > max_position_y)
			{
				Vector3 position = camera.transform.position;
				position.y = max_position_y;
				camera.transform.position = position;
				activity = false;
				current_speed = 0;
			}
			else if (camera.transform.position.y < current_position_y)
			{
				Vector3 position = camera.transform.position;
				position.y = current_position_y;
				camera.transform.position = position;
				activity = false;
				// Moves the lower bound one level down for the next ViewDown, e.g. stack [0, 5]
				// after a pop from [0, 5, 8] sets it to 0.
				if (fixed_position_y.length >= 2)
				{
					// Entries are stored untyped, so each is read back through ToString and
					// parseFloat.
					current_position_y = UnityBuiltins.parseFloat(fixed_position_y[fixed_position_y.length - 2].ToString());
				}
				current_speed = 0;
			}
			else
			{
				camera.transform.Translate(0f, Time.fixedDeltaTime * current_speed, 0f);
			}
		}
	}

	public void ViewUp(float max_camara_position_set)
	{
		current_speed = fixed_speed;
		// The lower bound becomes the previous top, e.g. from stack [0] ViewUp(5) gives bound 0,
		// target 5, stack [0, 5].
		current_position_y = UnityBuiltins.parseFloat(fixed_position_y[fixed_position_y.length - 1].ToString());
		max_position_y = max_camara_position_set + camera.transform.position.y;
		fixed_position_y.Push(max_position_y);
		activity = true;
	}

	public void ViewUp(float max_camara_position_set, float carmara_speed)
	{
		current_speed = carmara_speed;
		current_position_y = UnityBuiltins.parseFloat(fixed_position_y[fixed_position_y.length - 1].ToString());
		max_position_y = max_camara_position_set + camera.transform.position.y;
		fixed_position_y.Push(max_position_y);
		activity = true;
	}

	public void ViewDown()
	{
		current_speed = -fixed_speed;
		// current_position_y is left as set by the last ViewUp or clamp, so the camera stops at
		// the level below the one it left.
		fixed_position_y.Pop();
		activity = true;
	}

	public void ViewDown(float carmara_speed)
	{
		current_speed = -carmara_speed;
		fixed_position_y.Pop();
		activity = true;
	}

	public void ViewDownLine(float carmara_speed, int floor)
	{
		current_speed = -carmara_speed;
		for (int i = 0; i < floor; i++)
		{
			fixed_position_y.Pop();
		}
		// Pops floor levels at once and stops at the new top, e.g. [0, 5, 8] with floor 2 leaves
		// [0] and target 0.
		current_position_y = UnityBuiltins.parseFloat(fixed_position_y[fixed_position_y.length - 1].ToString());
		activity = true;
	}
}
