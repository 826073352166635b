/*
 * Shows a random tip. One index chooses from top_material, or from ko_material when the system
 * language is Korean, then the object is scaled to the chosen texture's pixel size times its
 * tiling.
 */
using UnityEngine;
[System.Serializable]
public class loding_text : MonoBehaviour {
	public Material[] top_material;
	public Material[] ko_material;
	public void tipUiOn(){
		// The index is 0 to top_material.Length−1 and is also used for ko_material, so that array
		// needs at least as many entries.
		int random_index = UnityEngine.Random.Range(0,top_material.Length);
		//言語の設定取得
		string player_language = Application.systemLanguage.ToString();
		if(player_language == "Korean")renderer.material = ko_material[random_index];
		else renderer.material = top_material[random_index];
		float size;
		size = renderer.material.GetTexture("_MainTex").width * renderer.material.mainTextureScale.x;
		transform.localScale = new Vector3(size,transform.localScale.y,transform.localScale.z);
		size = renderer.material.GetTexture("_MainTex").height * renderer.material.mainTextureScale.y;
		transform.localScale = new Vector3(transform.localScale.x,size,transform.localScale.z);
	}
}
