/*
 * Hides its game object as soon as the scene starts.
 */
using UnityEngine;

//開始時に非表示にするスクリプト
[System.Serializable]
public class active_pause : MonoBehaviour {

	void Start () {
		gameObject.active = false;
	}
}
