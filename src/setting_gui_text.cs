/*
 * Holds a score number, shows it in this object's GUIText, and on request sends it as numberText
 * to one of two objects found by name in Start. returnTotalPoint adds a time bonus and truncates
 * the sum to an int.
 */
using UnityEngine;

[System.Serializable]
public class setting_gui_text : MonoBehaviour
{
	private float save_number;
	private int total_play_point;
	private GameObject save_return_function_object;
	private GameObject save_total_return_function_object;

	public void Start()
	{
		save_return_function_object = GameObject.Find("GUIT_score_point");
		save_total_return_function_object = GameObject.Find("GUIT_score_total_point");
	}

	public void settingText(float number)
	{
		save_number = number;
		guiText.text = string.Empty + save_number;
	}

	public void returnTotalPoint(float time_point)
	{
		// The cast drops the fraction, e.g. 120.7 + 35.6 = 156.3 is sent as 156.
		total_play_point = (int)(save_number + time_point);
		save_total_return_function_object.SendMessage("numberText", total_play_point);
	}

	public void returnPoint()
	{
		save_return_function_object.SendMessage("numberText", save_number);
	}
}
