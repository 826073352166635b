// properity 描画時に置換されるもの、int x,y 画面サイズの repository(格納庫）はstageの情報を使って計算して入力する
using UnityEngine;
using System;

//　スタージを始めるために、画面にボタンを作る
// アイテムの可送、被送情報を含んでいる

[Serializable]
public class button_create :MonoBehaviour {
	
	// 表示されるイメージ
	public Material texture ;
	// stage lock された場合、表示されるイメージ
	public GameObject lock_texture;
	
	// X位置と、width
	public float width ;
	// Y位置と、height
	public float height ;
	
	// 自分のポッツ管理
	private Vector2 position;
	
	// もしキャラクターが獲得していないステージであれば、変更されてからtrueにする
	public bool is_locked;
	
	public button_create(){
	}
	
	// オブジェクトの大きさを回覧:にサイズで表示される大きさの変更
	public Vector2 getSize(){
		// Returns the inspector width and height as x and y.
		return new Vector2(width,height);	
	}
	
	// オブジェクトの位置セッティング
	public void setPosition(Vector2 set_position){
		position = set_position;
	}
	
	// オブジェクトの位置を呼び出す
	public Vector2 getPosition(){
		return position;
	}
	
	// stage_listから呼出す　ステージが解決できないとき、新で教えてもらう
	public void setStageUnLock(bool is_open,int earned_point,int rank_point ){
		
		// is_locked receives is_open directly, so true means the stage is open and gets the point
		// messages, while false adds the lock overlay.
		is_locked = is_open ;
		renderer.material = texture;
		if(is_locked){
			// BroadcastMessage reaches this object and its children; SetTotalPoint receives
			// rank_point and SetRank receives earned_point.
			gameObject.BroadcastMessage("SetTotalPoint",rank_point);
			gameObject.BroadcastMessage("SetRank",earned_point);	
		}else{
			// Each call with is_open false adds another overlay clone, so two such calls stack two
			// overlays.
			GameObject lock_texture_instance = (GameObject)Instantiate(lock_texture,new Vector3(0,0,0),Quaternion.identity)  ; // クローンの生成
			lock_texture_instance.transform.parent = transform;		
			lock_texture_instance.transform.localPosition = new Vector3(-0.5343124f,0.5f,0.4f);
		}
	}
	
	public bool getStageOpen(){
		return is_locked;
	}
}
