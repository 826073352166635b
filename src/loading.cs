/*
 * On start, calls onAdShow on the current Android activity, which needs the Android player. Uses
 * the Korean loading material when the system language is Korean and sizes the object to that
 * texture. It then shows a random tip and loads the scene name stored in share_data by the
 * previous scene.
 */
using UnityEngine;
[System.Serializable]
public class loading : MonoBehaviour {
	public GameObject tip_object;
	public Material ko_loding;
	share_data information_manager;
	
	void Start () {
		
		AndroidJavaClass javaClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = javaClass.GetStatic<AndroidJavaObject> ("currentActivity");
		currentActivity.Call ("onAdShow");
		string player_language = Application.systemLanguage.ToString();
		if(player_language == "Korean")renderer.material = ko_loding;
		// Scale equals texture pixels times tiling; for example, a 512-pixel-wide texture with
		// tiling 1 gives an x scale of 512.
		transform.localScale = new Vector3(renderer.material.GetTexture("_MainTex").width * renderer.material.mainTextureScale.x,transform.localScale.y,transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x,renderer.material.GetTexture("_MainTex").height * renderer.material.mainTextureScale.y,transform.localScale.z);
		tip_object.SendMessage("tipUiOn");
		GameObject information_manager_object = GameObject.Find("share_data_object");
		information_manager = (share_data)information_manager_object.GetComponent(typeof(share_data));
		// The scene loaded is the one stored through setLoadingScene before loading_scene was
		// opened.
		Application.LoadLevel(information_manager.getLoadingScene());
	}
}
