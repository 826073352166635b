/*
 * Moves the player along the x axis each physics step at a speed built from a base speed, a battle
 * item bonus and a temporary boost. The boost is capped when it is added and shrinks by a fixed
 * amount each time the set interval passes. Every change to the boost is reported to the
 * background manager through setIncreaseSpeed. Other scripts read the speeds and the distance
 * moved this step through the getters, and total_increase_speed is shared statically.
 */
using UnityEngine;

//プレイヤーの移動に関するスクリプト
[System.Serializable]
public class char_move: MonoBehaviour {
	//プレイヤーのスピード
	public float move_speed;
	public bool  update_judgment;

	//通常状態のスピード
	public float default_move_speed;
	//最大スピード
	public float stage_max_character;
	
	//スピードを下げる割合
	public float decrease_speed_quantity;
	//スピードを下げる時間
	public float decrease_speed_time;
	//最大のスピードを超えない値
	public float increase_max_speed;

	//加算されたスピード
	private float increase_speed;
	private float save_decrease_current_time;
	//現在のスピード
	private float current_speed;
	
	//お宝で増えたスピード
	private float item_speed;
	public static float total_increase_speed;
	
	//移動位置
	private float move_distance;
	
	private GameObject backgroud_manager;
	
	public char_move(){
		move_speed = 1.0f;
		update_judgment = true;
	}
	
	// Use this for initialization
	void Start () {
		default_move_speed = move_speed;
		backgroud_manager = GameObject.Find("background_manager");
	}
	
	void FixedUpdate () {
		//移動
		if(update_judgment){
			currentSpeed();
			total_increase_speed = item_speed + increase_speed;
			move_distance = Time.fixedDeltaTime * current_speed;
            transform.Translate(new Vector3(move_distance,0,0));
			//スピードが加算された値があった場合加算値を減らす
			if(increase_speed != 0){
				if(0 < increase_speed){
					// With a boost of 1.0, a quantity of 0.3 and an interval of 2 seconds, the
					// boost goes 0.7, 0.4, 0.1, then -0.2, and the next step resets it to 0.
					if(Time.fixedTime - save_decrease_current_time >= decrease_speed_time){
						save_decrease_current_time = Time.fixedTime;
						increase_speed -= decrease_speed_quantity;
						backgroud_manager.SendMessage("setIncreaseSpeed",increase_speed);
					}
				//加算された値が０になる位まで下げたら値を０に
				}else{
					increase_speed = 0;
					backgroud_manager.SendMessage("setIncreaseSpeed",increase_speed);
				}
			}

		}
		
	}
	
	//移動位置を報告する
	public float getCurrentMoveDistance(){
		return move_distance;
	}
	
	//速度の加算を初期化
	public void increaseSpeedReset(){
		increase_speed = 0;
		backgroud_manager.SendMessage("setIncreaseSpeed",increase_speed);
	}
	
	
	//スピードを加算する
	public void increaseSpeed(float speed){
		increase_speed += speed;
		//もし最大スピードよりスピードの加算が多い場合最大数で固定
		if(increase_max_speed < increase_speed){
			increase_speed = increase_max_speed;
		}
		backgroud_manager.SendMessage("setIncreaseSpeed",increase_speed);
	}
	
	//スピードの設定
	public void setSpeed(float speed){
		move_speed = speed;
	}
	
	//現在のスピードを求める
	public void currentSpeed(){
		//キャラクターが止まっているなら現在のスピードを０に
		if(move_speed == 0){
			current_speed = 0;
			
		}else{
			// The speed is negated, so the player moves toward negative x. A base of 1, an item
			// bonus of 0.5 and a boost of 0.5 give -2.
			current_speed = -(move_speed + item_speed + increase_speed);
			//wsgなどで加算されているスピードが取得できない時の対策
			if(-current_speed > stage_max_character){
				
				
				// The cap applies only while a bonus is active, so a base speed above the maximum
				// still moves uncapped.
				if(0 < item_speed || 0 < increase_speed ){				
					current_speed = -stage_max_character;
				}
			}
		}
		
	}

	//バトルの時に高くなるスピード
	public void setItemSpeed(float set_speed){
		item_speed = set_speed;
	}
	
	//バトルの速度をリセットする
	public void restoreItemSpeed(){
		item_speed = 0;
	}
	
	//0->通常のスピードになる
	public void restoreSpeed(){
		move_speed = default_move_speed;
	}
	
	//現在のスピードを戻す
	public float getCharacterCurrentSpeed(){
		return move_speed;
	}
	
	//キャラの通常のスピードを戻す
	public float getDefaultSpeed(){
		// Includes both bonuses but ignores the speed cap and whether the player is stopped.
		return default_move_speed + item_speed + increase_speed;
	}
	
	//キャラの速度上限
	public float getMaxSpeed(){
		
		return stage_max_character;
		
	}
	
}
