/*
 * Handles touch input on the stage-select screen. A tap on the current stage shows the play
 * button, and a tap on the play button stores that stage as the next scene and loads the loading
 * scene. A touch that slides more than 10 pixels horizontally in one frame cancels the tap, hides
 * the play button and removes the click effect. Start finds the shared data object, the scroll
 * view and the play button by path, hides the button and calls onAdHide on the current Android
 * activity.
 */
using UnityEngine;

//選択場面の入力管理
//選択場面機能
[System.Serializable]
public class select_check : MonoBehaviour{

	public GameObject click;

	private GameObject  click_effect;
	private scroll_select_stage view_scroll_manager;
	private bool       click_check;
	private GameObject play_button;
	private string     Next_stage_name;
	private bool       scroll_update_jugdment;
	private share_data share_script;

	void Start () 
	{	
		GameObject share_data_object = GameObject.Find("/share_data_object");
		this.share_script = (share_data)share_data_object.GetComponent(typeof(share_data));
		
		GameObject scroll_view = GameObject.Find("/scroll_view");
		this.view_scroll_manager = (scroll_select_stage)scroll_view.GetComponent(typeof(scroll_select_stage));

		play_button = GameObject.Find("/play");
		play_button.active = false;

		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
	
		jo.Call("onAdHide");
	
	}
	
	void Update ()
	{
		//タッチ操作

		if( Input.touchCount == 1 ){ //タッチされているなら実行
			Touch touch = Input.GetTouch(0);
			Ray ray = Camera.main.ScreenPointToRay(touch.position ); 
			RaycastHit hit = new RaycastHit();
			
			//カーソルを押した状態
			if( touch.phase == TouchPhase.Began ){
				// The scroll state is sampled when the touch begins, so a tap that started while
				// the list was scrolling cannot show the play button on release.
				scroll_update_jugdment = view_scroll_manager.GetScrollUpdateJugdment();
				click_check = true;
				if ( Physics.Raycast(ray,out hit,120)){
					GameObject sound_manager = GameObject.Find("/sound_manager");
					sound_manager.SendMessage("SelectSound");

					//エフェクト処理
					if (hit.collider.name.Equals(play_button.name)){
						this.click_effect = (GameObject)Instantiate(this.click,new Vector3(0,0,0),Quaternion.identity);//(球,座標,クォータニオン)
						this.click_effect.transform.parent = play_button.transform;//指定オブジェクト子
						this.click_effect.transform.localPosition = new Vector3(0,0,0.4f);
					}
				}
			}
			//カーソルを移動させている状態
			else if( touch.phase == TouchPhase.Moved ){ 
				
				// Only horizontal movement counts, measured per frame: a deltaPosition.x of -12
				// cancels the tap, while 10 or less keeps it alive.
				if(  10 < Mathf.Abs(Input.GetTouch(0).deltaPosition.x) ){
				
					click_check = false;
					play_button.active = false;
					Destroy(click_effect);
				}
				
			}
			//カーソルを離した状態
			else if( touch.phase == TouchPhase.Ended){
				
				if(click_check){
		
					if(Physics.Raycast(ray,out hit,120)){
							
							//ステージ部分クリックでプレイボタンを表示
							button_create buttom_create =  view_scroll_manager.getCurrentActivityObject();
							// The stage name is refreshed on every release, so pressing play loads
							// whichever stage the scroll view reports as current at that moment.
							Next_stage_name = buttom_create.gameObject.name;
							if(hit.collider.name.Equals(Next_stage_name) && buttom_create.getStageOpen() && !scroll_update_jugdment){
								play_button.active = true;
								
							}else if(hit.collider.name.Equals(this.play_button.name)){
								//プレイボタンをクリックした場合は次のステージに移動
								share_script.setLoadingScene(this.Next_stage_name);
								System.GC.Collect();
								Application.LoadLevel("loading_scene");
							}
							
							
					}
					// The effect is destroyed on every release that follows an uncancelled press,
					// whether or not the ray hit anything.
					Destroy(click_effect);
					
				}
				
			}
		
		}
	}

}
