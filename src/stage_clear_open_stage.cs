/*
 * On stage clear, nextStageSave reads the total from score_text and passes the next stage's name,
 * number and total to share_data.openStage.
 */
using UnityEngine;

[System.Serializable]
public class stage_clear_open_stage : MonoBehaviour
{
	public string Naxt_Stage_mep_name;
	public int next_stage_number;
	private share_data xml_script;

	public void Start()
	{
		GameObject share_data_object = GameObject.Find("/share_data_object");
		xml_script = (share_data)share_data_object.GetComponent(typeof(share_data));
		// Runs once in Start, so the inspector value is passed on reduced by one (3 becomes 2).
		next_stage_number = next_stage_number - 1;
	}

	public void nextStageSave()
	{
		GameObject score_object = GameObject.Find("/UI/score_background/score_text");
		score_text score = (score_text)score_object.GetComponent(typeof(score_text));
		xml_script.openStage(Naxt_Stage_mep_name, next_stage_number, score.GetTotalPoint());
	}
}
