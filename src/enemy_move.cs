/*
 * Moves the enemy along local negative x each physics step at enemy_speed. It also chooses which
 * speed applies: the default, an item speed, a last-action speed matching the character's default,
 * that speed plus exception_speed_up, or an end-point speed. restoreSpeed re-picks among these
 * once an action ends, and the end-point speed overrides the rest.
 */
using UnityEngine;
[System.Serializable]
public class enemy_move : MonoBehaviour {
	public float enemy_speed = 1f;
	public bool update_judgment = true;//普通の敵useなくていいかも
	//enemyの次の移動位置を計算するときに使う
	public bool mod_tow;
	public float exception_speed_up = 100;
	float default_enemy_speed;
	GameObject character_object;
	float current_speed;
	float item_enemy_speed_pluss_change_speed;
	bool last_action_on;
	bool ex_on;
	bool enemy_item;
	char_move character_move_script;
	enemyActionManager enemy_action_script;
	float move_distance;
	//最後の成功時使用
	bool enemy_endpoint;
	float end_point_speed = 100;
	void Start () {
		default_enemy_speed = enemy_speed;
		// The item speed tracks the default whenever no item is active, so restoreSpeed returns to
		// the default.
		item_enemy_speed_pluss_change_speed = default_enemy_speed;
		character_object = GameObject.Find("CharacterManager");
		character_move_script = (char_move)character_object.GetComponent(typeof(char_move));
		enemy_action_script = (enemyActionManager)gameObject.GetComponent(typeof(enemyActionManager));
	}
	public void actionLastSpeed(){
		last_action_on = true;
		setSpeed(character_move_script.getDefaultSpeed());
	}
	public void actionLastSpeedEnd(){
		last_action_on = false;
		ex_on = false;
	}
	public void EndPointSpeedControll(){
		// Unless mod_tow is set, each call adds the character's default speed, so end_point_speed
		// grows with repeated calls. For example, 100 plus 10 gives 110.
		if(!mod_tow)end_point_speed += character_move_script.getDefaultSpeed();
		setSpeed(end_point_speed);
		enemy_endpoint = true;
	}
	public void exceptionSpeedUp(){
		last_action_on = true;
		ex_on = true;
		// The exception boost is the character's default plus exception_speed_up, for example 10 +
		// 100 = 110.
		setSpeed(character_move_script.getDefaultSpeed()+exception_speed_up);
	}
	void FixedUpdate () {
		if(update_judgment){
			currentSpeed();	//現在の速度を適用させて
			// For example, speed 5 with a fixedDeltaTime of 0.02 moves the enemy −0.1 along local
			// x in that step.
			move_distance = Time.fixedDeltaTime * current_speed;
			transform.Translate(move_distance,0,0);
		}
	}
	public float getCurrentMoveDistance(){
		return move_distance;
	}
	//スピードをセット
	//基準の速さをセットできる
	//設定中はスピードは変わらない
	public void setSpeed(float speed){
		// While an item is active, a new speed applies only if the item speed is nonzero, so an
		// item speed of 0 holds the enemy until itemRestoreSpeed.
		if(!enemy_item)enemy_speed = speed;
		else if(item_enemy_speed_pluss_change_speed != 0)enemy_speed = speed;
	}
	//現在のスピードを計算して使いやすい変数にセットする関数
	public void currentSpeed(){
		// Negated so that a positive speed moves the enemy toward negative x.
		current_speed = -enemy_speed;
	}
	//ActionTimeの終了と同時に呼び出して速度を元に戻す
	public void restoreSpeed(){
		//いきなり値を戻せば大丈夫のはず
		if(!last_action_on)enemy_speed = item_enemy_speed_pluss_change_speed;
		else if(!ex_on)enemy_speed = character_move_script.getDefaultSpeed();
		else enemy_speed = character_move_script.getDefaultSpeed()+exception_speed_up;
		//最後は見つからない
		if(enemy_endpoint)enemy_speed = end_point_speed;
	}
	//アイテムでの速さ設定用
	public void itemSpeedSetting(float speed){
		enemy_item = true;
		// The item speed is stored before setSpeed checks it, so a zero item speed is itself
		// rejected and the current speed stays.
		item_enemy_speed_pluss_change_speed = speed;
		setSpeed(speed);
	}
	public void itemRestoreSpeed(){
		enemy_item = false;
		// enemy_item is cleared first, so setSpeed always applies here: 0 in the last-control or
		// success state, otherwise the default.
		if((int)StateType.STATE_MISSION_LAST_CONTROLL==enemy_action_script.getState() || (int)StateType.STATE_MISSION_SUCCESS==enemy_action_script.getState())setSpeed(0);
		else setSpeed(default_enemy_speed);
		item_enemy_speed_pluss_change_speed = default_enemy_speed;
	}
	public float getEnemyCurrentSpeed(){
		// Returns the item speed, which equals the default speed whenever no item is active.
		return item_enemy_speed_pluss_change_speed;
	}
}
