/*
 * Every update_time seconds, compares the x distance to the character. Within
 * only_success_distance it forces the enemy's success chance to 1, or to 0 in mode two; farther
 * away it restores the chance.
 */
using UnityEngine;
[System.Serializable]
public class enemy_success_rend : MonoBehaviour {
	public float only_success_distance;
	public float update_time;
    public bool mode_two_on;
    GameObject character_object;
	float update_save_time;
	void Start () {
		character_object = GameObject.Find("/CharacterManager/character");
		update_save_time = Time.fixedTime;
	}
	//-----------------------------------
	void FixedUpdate(){
        // The elapsed time must strictly exceed update_time. With 0.5, a check runs on the first
        // physics step more than half a second after the last one.
        if(update_time<Time.fixedTime-update_save_time){
            update_save_time = Time.fixedTime;    
            if(Mathf.Abs(character_object.transform.position.x-transform.position.x)<only_success_distance){
                if(!mode_two_on)gameObject.SendMessage("setSuccessProbability",1f);
                else gameObject.SendMessage("setSuccessProbability",0f);
            }else{
                gameObject.SendMessage("restoreProbability");
            }
        }
    }
}
