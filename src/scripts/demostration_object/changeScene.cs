/*
 * Loads the intro scene as soon as a single touch begins on the title screen.
 */
using UnityEngine;

//タイトル画面
//タッチしてイントロ画面に移行する。
[System.Serializable]
public class changeScene : MonoBehaviour {
	void Update () {
		if( Input.touchCount == 1 ){ //タッチされているなら実行
			Touch touch = Input.GetTouch(0);
			if( touch.phase == TouchPhase.Began){
				Application.LoadLevel("intro");
			}
		}
	}
}
