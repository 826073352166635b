/*
 * Countdown timer shown on total_time as minutes times 100 plus seconds, e.g. 125.7 s gives 2
 * minutes, so 200 + 5.7, truncated to 205. timeActivity starts the count and enables the pause
 * button. FixedUpdate subtracts the fixed step and redraws only when the rounded seconds change.
 * At zero it sends gameOver with 4 to effect_manager and stops. creaseTime adds seconds, and
 * returnTimePoint gives clear_point times the time left.
 */
using UnityEngine;

[System.Serializable]
public class total_play_time_script : MonoBehaviour
{
	public float total_play_time;
	public float clear_point;
	public NumberManager total_time;
	private float save_time;
	private bool activity;
	private float time_point;
	private int temp_time;
	private GameObject pause_object;

	public void Start()
	{
		save_time = total_play_time;
		int minutes = (int)(total_play_time / 60);
		if (minutes > 0)
		{
			minutes = minutes * 100;
		}
		int number = (int)(minutes + total_play_time % 60);
		total_time.SetNumber(number);
		temp_time = 0;
	}

	public void Awake()
	{
		// Found in Awake so it is ready before any timeActivity call.
		pause_object = GameObject.Find("/pause/pause_button");
	}

	public void timeActivity()
	{
		activity = true;
		pause_object.active = true;
	}

	public void stopCount()
	{
		activity = false;
	}

	public void FixedUpdate()
	{
		if (activity)
		{
			save_time -= Time.fixedDeltaTime;
			// Comparing rounded seconds avoids calling SetNumber on every physics tick.
			if (temp_time != Mathf.Round(save_time))
			{
				temp_time = (int)Mathf.Round(save_time);
				int minutes = temp_time / 60;
				if (minutes > 0)
				{
					minutes = minutes * 100;
				}
				int number = minutes + temp_time % 60;
				total_time.SetNumber(number);
			}
			if (save_time <= 0)
			{
				GameObject effect_manager = GameObject.Find("effect_manager");
				effect_manager.SendMessage("gameOver", 4);
				activity = false;
				save_time = 0;
			}
		}
	}

	public void SetEnable(bool _enable)
	{
		// Stops the countdown whichever value is passed.
		activity = false;
		total_time.SetEnable(_enable);
	}

	public void creaseTime(float time_number)
	{
		save_time += time_number;
	}

	public float returnTime()
	{
		return save_time;
	}

	public float returnTimePoint()
	{
		time_point = clear_point * save_time;
		return time_point;
	}
}
