/*
 * Shows the horizontal gap between the character and the enemy whenever it exceeds ui_on_distance,
 * and hides the display otherwise. SetActicity pauses these checks.
 */
using UnityEngine;

public class ui_distance : MonoBehaviour {
	public float max_distance;
	public GameObject distance_ui_enemy;
	public NumberManager distance_text;
	public float ui_on_distance;
	
	public GameObject enemy_character;
	
	GameObject main_character;
	
	float ratio_distance;
	
	bool UI_activity=false;
	bool activity=true;
	void Start () {
		if(null==enemy_character)
			enemy_character=GameObject.Find("enemy_character");
		main_character=GameObject.Find("character");
		
		ratio_distance=1/max_distance;
		UiDrow(false);
	}
	void FixedUpdate () {
		if(activity){
			float distance_x=main_character.transform.position.x-enemy_character.transform.position.x;
			if(Mathf.Abs(distance_x)>ui_on_distance){
				// The gap is scaled by 1/max_distance and shown in tenths. A gap of 250 with
				// max_distance 100 gives 2.5, which is shown as 25.
				float distance=Mathf.Abs(distance_x)*(ratio_distance);
				int int_distance=(int)(distance*10);
				distance_text.SetNumber(int_distance.ToString());
				// UI_activity limits the show and hide calls to the moments the state changes.
				if(!UI_activity){
					UI_activity=true;
					UiDrow(true);
				}
			}else{
				if(UI_activity){
					UI_activity=false;
					UiDrow(false);
				}
			}
		}
	
	}
	public void UiDrow(bool drow_jugdment){
		if(null!=distance_ui_enemy)
			distance_ui_enemy.SetActiveRecursively(drow_jugdment);
		distance_text.SetEnable(drow_jugdment);
	}
	public void SetActicity(bool set_activity){
		activity=set_activity;
	}
}
