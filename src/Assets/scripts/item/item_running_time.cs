/*
 * Applies the effect of a used item and undoes it when its run time ends. setUseItem must record
 * the item number before Activity runs. Activity spawns a particle effect on the character,
 * applies the matching change to the enemy, character, timer or score, and stores a restore
 * callback and a duration. FixedUpdate calls that callback once fixedTime is more than the
 * duration past activation, and stops the effect emitter after effect_run_time seconds. ItemCansle
 * ends the timed effect without calling its restore.
 */
using UnityEngine;
using System;

/// <summary>
/// アイテム実行時間クラス
/// アイテム効果は二種類に分かれており、TYPE1は効果が永続ではない物、TYPE2は永続的な物
/// 
/// 
/// </summary>
[Serializable]
public class item_running_time :MonoBehaviour {
	
	// ゲーム内、時間管理スクリプト
	public total_play_time_script time_script;

	// 敵のFAILを永続的に出すアイテム
	public string ENEMY_FAIL = "----------------------";
	/// <summary>
	/// Seconds the enemy-fail effect lasts before the success probability is restored.
	/// </summary>
	public float runing_time_enemy_fail_item = 0;

	// 敵の動きを停止させるアイテム
	public string ENEMY_MOVE_STOP = "----------------------";
	public float runing_time_enemy_move_stop_item = 0;

	// 敵の動きを減らすアイテム
	public string TYPE1_ENEMY_MOVE_DECREASE = "----------------------";
	// 敵の動きを下げる比率
	public float runing_time_enemy_move_decrease_item = 0 ;
	/// <summary>
	/// This amount is subtracted from the enemy's current speed, not multiplied, so a speed of 10
	/// with 3 here gives 7.
	/// </summary>
	public float enemy_decrease_ratio = 0 ;

	// 時間を増やすアイテム
	public string TYPE2_CREASE_TIME = "----------------------";
	/// <summary>
	/// Amount handed to the timer's creaseTime once per use; nothing in this class undoes it.
	/// </summary>
	public float time_crease = 0 ;


	// ポイントを増やすアイテム

	public string TYPE2_CREASE_POINT = "----------------------";
	public float point_crease = 0 ;

	// キャラクターのスピードを上げるアイテム
	public string TYPE1_CHARACTER_MOVE_SPEED_UP = "----------------------";
	public float runing_time_character_move_crease_item = 0 ;
	public float character_move_up_speed = 0 ;

	// ハードルスキップをするアイテム
	public string TYPE1_CHARACTER_HURDLE_SUCCESS = "----------------------";
	public float runing_time_hurdle_success_item = 0 ;

	private item_hurdle_success character_hurdle_script ;

	// 背景のスピードを管理しているスクリプト
	private BackgroundManager background_move_speed;
	private char_move charcater_speed;

	private GameObject enemy_object ;
	private GameObject character_object ;

	// 共通サイズ
	private int item_id;

	/// <summary>
	/// True from Activity until the run time passes or ItemCansle runs; ItemUseJudgment reports
	/// this value.
	/// </summary>
	private bool activity;
	private float save_time;
	/// <summary>
	/// Duration for the current item; the one-shot items use 0.
	/// </summary>
	private float runing_time;

	/// <summary>
	/// Undo action for the current item, called when the run time passes.
	/// </summary>
	private Action retore_function;


	public string ITEM_EFFECT = " -------------------------";
	
	// 効果エフェクト
	public GameObject effect_item;

	// クローンされたエフェクト
	private GameObject item_effect_clon;

	private float effect_start_time ;
	private bool effect_run ;
	public float effect_run_time =1;

	/// <summary>
	/// Assigning the no-op here keeps the delegate non-null before any item is used.
	/// </summary>
	public item_running_time(){
		retore_function = dummy_function;
	}

	// 何もしないrestore関数
	public void dummy_function(){
	}
 
	/// <summary>
	/// All four lookups go by scene object name; a missing object makes the following GetComponent
	/// call throw.
	/// </summary>
	public void Start () {
	
		character_object = GameObject.Find("character");
		character_hurdle_script = (item_hurdle_success)character_object.GetComponent(typeof(item_hurdle_success));

		enemy_object = GameObject.Find("enemy_character");
		GameObject CharacterManager = GameObject.Find("CharacterManager");
		charcater_speed = (char_move)CharacterManager.GetComponent(typeof(char_move));
		GameObject background = GameObject.Find("background_manager");
		background_move_speed = (BackgroundManager)background.GetComponent(typeof(BackgroundManager));

	}
	
	// アイテムの効果を開始する
	public void Activity(){
		// If item_id matches no branch below, the effect still spawns, but runing_time and
		// retore_function keep their values from the previous use.
		activity = true;
		// Uses fixedTime so the elapsed-time comparison in FixedUpdate runs on the same clock.
		save_time = Time.fixedTime;
	
		effect_run = true;
		effect_start_time = Time.fixedTime;

		// エフェクトをインスタンスする
		if(null != item_effect_clon)
			Destroy(item_effect_clon);
		
		// Any earlier clone is destroyed just above, so this class keeps one effect object alive
		// at a time.
		item_effect_clon = (GameObject)Instantiate(effect_item,new Vector3(0,0,0),Quaternion.identity) ; // クローンの生成
		Transform effectTransform = item_effect_clon.transform ; // クローンの座標を利用
		effectTransform.parent = character_object.transform ;
		effectTransform.localPosition = new Vector3(0,14.95424f,3);

		// エフェクトがでると共にアイテムの効果がでる
		if(item_id == (int)itemNumber.TYPE1_ENEMY_FAIL_ITEM){

			enemy_gesture enemy_gesture_script = (enemy_gesture)enemy_object.GetComponent(typeof(enemy_gesture));
			// 成功率を０で起これば、敵が失敗するフォーマットを作る
			enemy_gesture_script.setSuccessProbability(0);
			
			// restore functionに失敗率をだす関数を代入
			retore_function = enemy_gesture_script.restoreProbability;
			
			// 現状器の失敗率をdefault値として保ち、ランニング時間を保つ
			runing_time = runing_time_enemy_fail_item;

		}else if(item_id == (int)itemNumber.TYPE1_ENEMY_MOVE_STOP){
		
			enemy_move enemy_move_script = (enemy_move)enemy_object.GetComponent(typeof(enemy_move));

			enemy_move_script.itemSpeedSetting(0);
			retore_function = enemy_move_script.itemRestoreSpeed;

			runing_time = runing_time_enemy_move_stop_item;

		}else if(item_id == (int)itemNumber.TYPE1_ENEMY_MOVE_DECREASE){
			
			enemy_move enemy_move_script = (enemy_move)enemy_object.GetComponent(typeof(enemy_move));
			
			float enemy_current_speed = enemy_move_script.getEnemyCurrentSpeed();

			// Because the speed is read first, the decrease is relative to the speed the enemy
			// reports at this moment.
			enemy_move_script.itemSpeedSetting(enemy_current_speed-enemy_decrease_ratio);
			retore_function = enemy_move_script.itemRestoreSpeed;

			runing_time = runing_time_enemy_move_decrease_item;

		}else if(item_id == (int)itemNumber.TYPE2_CREASE_TIME){
			// With runing_time 0, FixedUpdate ends the activity on the next fixed step and calls
			// only the no-op.
			time_script.creaseTime(time_crease);
			retore_function = dummy_function;
			// 一回限りで使うアイテム、効果が永続的ではないので,於いておくdefault値
			runing_time = 0;
		}else if(item_id == (int)itemNumber.TYPE2_CREASE_POINT){
			point point_script = (point)character_object.GetComponent(typeof(point));
			point_script.totalPlussPoint(point_crease);
			retore_function = dummy_function;
			// 一回限りで使うアイテム、効果が永続的ではないので,於いておくdefault値
			runing_time = 0;
		}else if(item_id == (int)itemNumber.TYPE1_CHARACTER_MOVE_SPEED_UP){
			
			charcater_speed.setItemSpeed(character_move_up_speed);
			background_move_speed.setSpeedBackground(charcater_speed.getDefaultSpeed());
		
			// characterRestore resets both the character speed and the background speed.
			retore_function = characterRestore;
			runing_time = runing_time_character_move_crease_item;
		}else if(item_id == (int)itemNumber.TYPE1_CHARACTER_HURDLE_SUCCESS) {
			
			character_hurdle_script.hurdleSuccessOn();


			retore_function = character_hurdle_script.hurdleSuccessEnd;
			runing_time = runing_time_hurdle_success_item;
		}
		
	}

	public void characterRestore(){
	
		charcater_speed.restoreItemSpeed();
		background_move_speed.restoreSpeed();

	}


	// 使ったitemのIDをセットしてくれる
	public void setUseItem(int id){
		// Activity reads this value to pick the effect, so it must be set before Activity is
		// called.
		item_id = id ;

	}
	
	// Method fir cansle item running
	public void FixedUpdate(){
	
		// 実行時間が終わったら、全部restore
		
		if(activity && Time.fixedTime - save_time > runing_time){
			
			// Clearing the flag before the callback means each activation restores only once.
			activity = false;
			retore_function();
						
		}
		

		// effect はeffect_run_time秒だけ出るようにしている
		if(effect_run && effect_run_time < Time.fixedTime - effect_start_time){
		
			// Setting maxEmission to 0 stops new particles on the legacy emitter; the clone itself
			// stays until the next Activity destroys it.
			item_effect_clon.particleEmitter.maxEmission =0;
			effect_run = false;
		}
	}
	
	
	
	// アイテムが使われている時はtrueをリターン
	public bool ItemUseJudgment(){
		return activity;
	}
	
	public void ItemCansle(){
		
		// With the delegate replaced, the pending restore never runs from this class, so the
		// item's change is left in place.
		activity = false;		
		retore_function = dummy_function;
	}

}
