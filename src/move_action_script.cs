/*
 * Runs a timed horizontal move in phases kept in current_action_state: a slide of
 * -first_move_distans_ over first_move_time_, a hold for wait_time_, then a slide of
 * -end_move_distans_ over end_move_time_. FixedUpdate translates at move_speed until the phase's
 * time runs out, then steps the state forward and reloads the phase. After the last phase it can
 * snap back to the start x, sends timeActivity to end_function, can destroy itself, and parks in
 * WAIT_ACTION. Every phase change must call settingInfomation before moveSpeed and then reset
 * start_action_time.
 */
using UnityEngine;

[System.Serializable]
public class move_action_script : MonoBehaviour
{
	public float first_move_distans_;
	public float first_move_time_;
	public float wait_time_;
	public float end_move_distans_;
	public float end_move_time_;
	public bool action_activity = true;
	public GameObject end_function;
	public bool end_action_delete = true;
	public bool fixed_end_position = true;
	private float move_speed;
	private float start_action_time;
	private float move_time;
	private float move_distance;
	private int current_action_state;
	private bool running_stop;
	private float fixed_position_x;

	public void Start()
	{
		if (action_activity)
		{
			current_action_state = (int)actionState.FIRST_ACTION;
		}
		else
		{
			current_action_state = (int)actionState.WAIT_ACTION;
		}
		// settingInfomation must run first because moveSpeed reads the distance and time it sets.
		settingInfomation();
		moveSpeed();
		fixed_position_x = transform.position.x;
		start_action_time = Time.fixedTime;
	}

	public void moveSpeed()
	{
		// Units per second for the current phase, e.g. distance -4 over 2 s gives -2; a hold phase
		// has distance 0 and so speed 0.
		move_speed = move_distance / move_time;
	}

	public int getState()
	{
		return current_action_state;
	}

	public void settingInfomation()
	{
		if (current_action_state == (int)actionState.FIRST_ACTION)
		{
			move_time = first_move_time_;
			move_distance = -first_move_distans_;
		}
		else if (current_action_state == (int)actionState.MIDDLE_ACTION)
		{
			// Snaps x to the start x minus first_move_distans_, so rounding in the stepwise slide
			// does not carry into later phases.
			if (fixed_end_position)
			{
				Vector3 position = transform.position;
				position.x = fixed_position_x - first_move_distans_;
				transform.position = position;
			}
			move_time = wait_time_;
			move_distance = 0;
		}
		else if (current_action_state == (int)actionState.LAST_ACTION)
		{
			move_time = end_move_time_;
			move_distance = -end_move_distans_;
		}
	}

	/// <summary>
	/// Jumps straight to the last phase and sends timeActivity right away; running_stop stops the
	/// end-of-move branch from sending it a second time.
	/// </summary>
	public void lastActionChange()
	{
		running_stop = true;
		current_action_state = (int)actionState.LAST_ACTION;
		settingInfomation();
		moveSpeed();
		start_action_time = Time.fixedTime;
		end_function.SendMessage("timeActivity", SendMessageOptions.DontRequireReceiver);
	}

	public void ActivityMove()
	{
		action_activity = true;
		current_action_state = (int)actionState.FIRST_ACTION;
		settingInfomation();
		moveSpeed();
		start_action_time = Time.fixedTime;
	}

	public void FixedUpdate()
	{
		if (action_activity)
		{
			// Phase still running: move by speed times the fixed step. With move_time 0 this is
			// skipped at once.
			if (Time.fixedTime - start_action_time < move_time)
			{
				transform.Translate(move_speed * Time.fixedDeltaTime, 0f, 0f);
			}
			else if (current_action_state != (int)actionState.LAST_ACTION)
			{
				current_action_state++;
				settingInfomation();
				moveSpeed();
				start_action_time = Time.fixedTime;
			}
			else
			{
				// Returns to the x captured in Start, so the last slide's distance does not change
				// where the object ends up.
				if (fixed_end_position)
				{
					Vector3 position = transform.position;
					position.x = fixed_position_x;
					transform.position = position;
				}
				if (end_function)
				{
					if (!running_stop)
					{
						end_function.SendMessage("timeActivity", SendMessageOptions.DontRequireReceiver);
					}
					// Cleared so a later run started by ActivityMove notifies end_function again.
					running_stop = false;
				}
				if (end_action_delete)
				{
					Destroy(gameObject);
				}
				current_action_state = (int)actionState.WAIT_ACTION;
				action_activity = false;
			}
		}
	}
}
