/*
 * Swaps the detail texture on this object's material and can put back the texture it had at Start;
 * returnText reports the texture shown now.
 */
using UnityEngine;
using System;

// item_setting_imageの詳細顯示を表示する
// 詳細部分でアイテムを利用する場合は、こちらのみイメージを変更

[Serializable]
public class item_setting_text :MonoBehaviour {
	
	private Texture2D main_texture_define ;

	public item_setting_text(){
		
	}
	
	public void Start () {
		main_texture_define = (Texture2D)renderer.material.mainTexture;
	}
	
	// アイテムが利用する際の詳細を表示する
	public void setText(Texture2D setting_text){
		renderer.material.mainTexture = setting_text;
	}
	
	public void restoreImage(){
		renderer.material.mainTexture = main_texture_define;
	}
	
	public Texture2D returnText(){
		return (Texture2D)renderer.material.mainTexture ;
	}
}
