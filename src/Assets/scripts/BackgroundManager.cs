/*
 * Keeps the character's movement speed and a set of scrolling background objects in step, passing
 * speed changes to the character script and sending them to each background by SendMessage. Start
 * reads the character's speed once and keeps it as the restore value for restoreSpeed. The up_date
 * flag gates most methods: once the two-argument setSpeedBackground clears it, the gated calls do
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundManager : MonoBehaviour {
	public GameObject[] backgrounds;
	public GameObject last_action_background_object;
	public GameObject[] last_controll_background_hide;
	char_move character_move_script;
	float character_restore_speed;
	bool up_date = true;
    GameObject last_backgroud;
	// Use this for initialization
	public virtual void Start () {
		GameObject character = GameObject.Find ("CharacterManager");
		character_move_script = (char_move)character.GetComponent (typeof(char_move));
		// Captured only once at Start, so restoreSpeed always reapplies this starting speed even
		// if the character's speed changes later.
		character_restore_speed = character_move_script.getCharacterCurrentSpeed ();
		setSpeed (character_restore_speed);
	}
	
	public virtual void restoreSpeed(){
		if (up_date == true) {
			character_move_script.restoreSpeed ();
			
			for (int i = 0; i < backgrounds.Length; i++) {
				backgrounds [i].SendMessage ("setSpeed", character_restore_speed);
				backgrounds [i].SendMessage ("setBackground",true);
			}
		}
	}
	
	public virtual void lastBackGroundHide(bool active){
		//キャラクターの背景を非表示
		for(int i=0;i<last_controll_background_hide.Length;i++)last_controll_background_hide[i].SetActiveRecursively(active);

        if (active == false){
            last_backgroud = (GameObject)Instantiate(last_action_background_object);

            // The copy is parented to the character and given the template's world position as its
            // local offset, so it moves along with the character.
            GameObject character = GameObject.Find("/CharacterManager/character");
            last_backgroud.transform.parent = character.transform;
            last_backgroud.transform.localPosition = last_action_background_object.transform.position;
        }
		else Destroy(last_backgroud);
	}
	
	public virtual void setSpeed(float speed_factor){
		if (up_date == true) {
			character_move_script.setSpeed (speed_factor);
			for (int i = 0; i < backgrounds.Length; i++) backgrounds [i].SendMessage ("setSpeed", speed_factor);
		}
	}

	public virtual void setSpeedBackground(float speed_factor){
		if (up_date == true) {
			for (int i = 0; i < backgrounds.Length; i++)backgrounds[i].SendMessage("setSpeed",speed_factor);
		}
	}

	public virtual void setIncreaseSpeed(float speed_increase){
		if (up_date == true) {
			for (int i = 0; i < backgrounds.Length; i++) {
				// DontRequireReceiver lets a background with no increaseBackgroud handler ignore
				// the message without an error.
				backgrounds [i].SendMessage ("increaseBackgroud", speed_increase, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// Unlike the one-argument overload, this sends the speed whatever the flag, then sets the
	/// flag, so it can fix a final background speed and block later updates.
	/// </summary>
	public virtual void setSpeedBackground(float speed_factor,bool keep_updating){
		for (int i = 0; i < backgrounds.Length; i++)backgrounds[i].SendMessage("setSpeed",speed_factor);
		up_date = keep_updating;
	}
	
	public virtual void stopBackground(){
		if (up_date == true) {
			character_move_script.setSpeed ((float)0);
			for (int i = 0; i < backgrounds.Length; i++)backgrounds[i].SendMessage("setBackground",false);
		}
	}
	
	public virtual float getCharacterCurrentSpeed(){
		return character_move_script.getCharacterCurrentSpeed();
	}
	
	public virtual float getCharacterDefaultSpeed(){
		return character_move_script.getDefaultSpeed ();
	}
	
	public virtual float getRestoreRoadSpeed(){
		return character_restore_speed;
	}
}
