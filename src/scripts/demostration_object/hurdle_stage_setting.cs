/*
 * Places a stage's obstacles from an XML file at startup and counts how many the player has
 * passed, so the points of those not yet passed can be totalled. Awake moves each named child to
 * its negated x position and broadcasts its point value and the al_Su flag to it. Counting through
 * hurdleCount is paused between stopClear and StartClear.
 */
using UnityEngine;

//障害物のステージ作成に必要なスクリプト clone_set_stage,jump_vertical_stage,move_turn_stage

[System.Serializable]
public class hurdle_stage_setting : MonoBehaviour{
	//使用するxmlファイルをアタッチ
	public string read_information;
	//point部品かどうか
	public bool al_Su;
	//取得した障害物の情報
	private hurdleInformation[] hurdle_information;
	//情報を取得する為に必要なスクリプト
	private hurdleInformationScript hurdle_information_script;
	//ステージに存在する総加点数
	private int pluss_total;
	//障害物を何個通ったか数えるのに使用する変数
	private int count;
	//最後のジェスチャー中は障害物を数えない
	private bool stop_clear;
	//初期化
	//ステージは常に一定なので最初に設定だけすればよい
	public void Awake(){
	
		//アタッチされていない場合無視する
		if(!read_information.Equals(string.Empty)){
		
			//xmlファイルの読み込み->share_data_object
			GameObject share_data_object = GameObject.Find("share_data_object");
			// The reader component sits on the shared data object, which has to exist when this
			// Awake runs.
			this.hurdle_information_script = (hurdleInformationScript)share_data_object.GetComponent(typeof(hurdleInformationScript));
		
			//アタッチしたファイルを取得し変数に配列で格納
			this.hurdle_information = hurdle_information_script.ReadFile(read_information);
	
			//障害物の数だけ繰り返す
			for(int i = 0; i < hurdle_information.Length; i++){
			
				//子において障害物を検索
				Transform hurdle =  this.transform.FindChild(hurdle_information[i].name);		
			
				//障害物の位置設定
				hurdle.localPosition = new Vector3(-hurdle_information[i].position_x, hurdle.localPosition.y,hurdle.localPosition.z);
			
				//障害物に対しメッセージを送る
				hurdle.gameObject.BroadcastMessage("setPoint", hurdle_information[i].hurdle_point, SendMessageOptions.DontRequireReceiver);
				hurdle.gameObject.BroadcastMessage("alsu", al_Su, SendMessageOptions.DontRequireReceiver);
				
				pluss_total += hurdle_information[i].hurdle_point;
	
			}
		}
	}
	
	//障害物をプレイヤーが突破した際に呼び出され、countに+数される。
	public void hurdleCount(){
		if(!stop_clear)count += 1;
	}
	
	//最後のジェスチャーが始まった時に呼び出される(end_collisiion)
	public void stopClear(){
		stop_clear = true;
	}
	
	//最後のジェスチャーの一回目が終わった時に呼び出される(LastControlCenter)
	public void StartClear(){
		stop_clear = false;
	}
	
	//まだ通っていない障害物のポイントの合計
	public int PlussScore(){
		// The records are treated as being in the order they are passed, so points of 10, 20 and
		// 30 with a count of 1 give 50.
		int point = 0;
		if(count < hurdle_information.Length){
			for(int i = count; i < hurdle_information.Length; i++){
				point += hurdle_information[i].hurdle_point;
			}
		}
		return point;
		
	}
	
	
}
