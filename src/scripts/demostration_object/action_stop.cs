/*
 * Ends the slow-stone effect by sending a speed of zero to the background manager and the enemy
 * character, and an animation speed of zero to both characters.
 */
using UnityEngine;

//スローストーン 時間を遅くさせるスクリプト
[System.Serializable]
public class action_stop : MonoBehaviour {

	public GameObject background_manager_;
	public GameObject character_;
	public GameObject enemy_character_;
	
	//スローストーン終了
	public void endAction () {
		background_manager_.SendMessage("setSpeed",(object)0);
		character_.SendMessage("setAnimationSpeed",(object)0);
		enemy_character_.SendMessage("setAnimationSpeed",(object)0);
		enemy_character_.SendMessage("setSpeed",(object)0);

	}
	
}
