/*
 * Returns from the stage-select screen to the title scene when Escape is pressed or when a single
 * touch ends on a collider named like this object. Both paths play the scene-change sound, destroy
 * the shared data object at once, then load the title scene.
 */
using UnityEngine;

//タイトル画面に戻るボタン
[System.Serializable]
public class back_button : MonoBehaviour {

	public GameObject sound_manager;

	void Update () {
		//キーボードによる戻る
		if(Input.GetKeyDown(KeyCode.Escape)){
			sound_manager.SendMessage("NextSceneSound");
			GameObject share_data_object = GameObject.Find("/share_data_object");
			DestroyImmediate(share_data_object);
			Application.LoadLevel("title");

		}else if(Input.touchCount == 1){ //タッチされているなら実行
			Touch touch = Input.GetTouch(0);
			if(touch.phase == TouchPhase.Ended){
				Ray ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hit = new RaycastHit();
				if(Physics.Raycast(ray, out hit, 120) && hit.collider.name == gameObject.name){
					sound_manager.SendMessage("NextSceneSound");
					GameObject share_data_object = GameObject.Find("/share_data_object");
					DestroyImmediate(share_data_object);
					Application.LoadLevel("title");
				}
			}
		}
	}
}
