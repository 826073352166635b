/*
 * Drives the mode-select screen's exit in two stages. Every first-stage object is told to move,
 * each reports when it has finished, and once all have reported, every second-stage object is told
 * to fade. Second-stage completions use the same counter, and the scene switches to the loading
 * scene aimed at stage select when the count reaches the array length minus two. Choosing new_game
 * while the shared data's first-start check is true shows the warning, and new_game also resets
 * the save data through FirstStart before loading.
 */
using UnityEngine;

//モード選択画面　デモリーション全体動作命令スクリプト
//モード選択画面の挙動を設定
[System.Serializable]
public class main_action_manager : MonoBehaviour {

	//デモリーションの開始するのに際に決められた位置に移動させる為のオブジェクト
	public GameObject[] first_oder_objects;
	
	//デモリーション1の移動完了後に開始する。場所設定以外
	public GameObject[] second_oder_objects;
	
	//use_object
	private share_data share_script;
	private new_start_warning warning_script;
	
	private int action_start_count;
	
	private string change_scene_name; 
	
	// Use this for initialization
	void Start () {
		//share
		GameObject share_data_object = GameObject.Find("/share_data_object");
		this.share_script = (share_data)share_data_object.GetComponent(typeof(share_data));
			
		//warning
		GameObject warning_object = GameObject.Find("warning_background");
		this.warning_script = (new_start_warning)warning_object.GetComponent(typeof(new_start_warning));
		this.warning_script.ActivitySetting(false);

	}
	
	//第一位置調整に使用する全てのオブジェクトに命令
	public void NextSceneFirstAction () {
		for(int i = 0; first_oder_objects.Length > i;i++){
			this.first_oder_objects[i].SendMessage("NextSecenAction");			
		}		
		
	}
	
	//第一オブジェクトの移動が完了したら数を数える
	public void NextSceneFirstActionCompletCount () {
		this.action_start_count += 1;	

		if(first_oder_objects.Length == this.action_start_count){
			NextSceneSecondAction();
			// Clearing the counter after the second stage starts lets the same field count
			// second-stage completions.
			this.action_start_count = 0;
			
		}		
	}
	
	//変更するシーンの名称
	//モード選択時最初からが選択されたら警告
	public void NextSceneName(string name){
		this.change_scene_name = name;
		
		if( name.Equals("new_game") && this.share_script.getFirstStartCheck()){
			this.warning_script.ActivitySetting(true);
		}	
		
	}
	
	
	//第二位置調整　全ての第二位置調整に使用するスクリプトに命令
	public void NextSceneSecondAction () {
		for(int i = 0; second_oder_objects.Length > i;i++){
			this.second_oder_objects[i].SendMessage("NextSecenActionFade");			
		}

	}
	
	//第二位置調整が完了したら数を数えシーン移行
	public void NextSceneSecondActionCompletCount () {
		this.action_start_count += 1;
		//何かのミスで数え間違えた場合に飛ばされないように比較するものを-で調整
		if(second_oder_objects.Length - 2 == this.action_start_count){
		
			this.share_script.setCurrentMepInfo("stage_select");
			
			//新しいゲームを始めた場合ゲームの設定をセーブデータ初期状態に

			if(this.change_scene_name.Equals("new_game")){
				this.share_script.FirstStart();
				share_script.setLoadingScene("stage_select");
				System.GC.Collect();
				Application.LoadLevel("loading_scene"); 
			}else{
				System.GC.Collect();
				this.share_script.setLoadingScene("stage_select");
				Application.LoadLevel("loading_scene");

			}			
		}
		
	}
}
