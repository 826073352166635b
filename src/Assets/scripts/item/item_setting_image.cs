/*
 * Holds one slot's pending item image before it goes into the inventory. SetImage shows an item
 * texture here and a detail texture on the child item_setting_text, stores the item number and
 * marks the slot filled. useItem acts only on a filled slot. It restores both default textures,
 * sends rangeItemEarned with this component up the hierarchy, passes the item number to the
 * inventory texture and marks the slot empty again.
 */
using UnityEngine;
using System;

/// <summary>
/// inventoryに入れられる前のアイテムイメージをもっている
/// </summary>
[Serializable]
public class item_setting_image :MonoBehaviour {
	
	// 手に入れるイメージをユーザが持ち合わせていない状況をチェックする
	// true は手入れている物がない
	private bool blank_judgment ;
	private item_setting_text text_script ;
	
	// default texture
	private Texture2D main_texture_define;

	// id是itme的id
	private int item_id;

	// 手入れるアイテムを上のvectorで送る
	private item_inventory_texture inventory_texture_script;
	public item_setting_image(){
		blank_judgment = true;
	}
	
	public void  Start () {

		text_script =(item_setting_text)GetComponentInChildren(typeof(item_setting_text));
		// The default is captured in Start, so restoreImage returns to whatever the material
		// showed at that moment.
		main_texture_define = (Texture2D)renderer.material.mainTexture;		
		GameObject texture_object = GameObject.Find("texture");
		inventory_texture_script = (item_inventory_texture)texture_object.GetComponent(typeof(item_inventory_texture));
	}
	
	public bool Blank(){
		return blank_judgment ;
	}

	// 受け取ったイメージセッティング
	public void SetImage(Texture2D set_image,Texture2D set_text,int id){
	
		// 範囲外からのタッチで、アイテム表示
		renderer.material.mainTexture = set_image ;
		// 範囲内からのタッチで、変化する表示
		text_script.setText(set_text);
		
		item_id = id;
		
		// blank judgement
		blank_judgment = false;
	
	}

	// セットされたtextureを利用
	public void useItem(){
		
		if(!blank_judgment){
			
			restoreImage();
			// すべてのTextureを戻し、上のObjectにItemが渡される
			gameObject.SendMessageUpwards("rangeItemEarned",
				                              (item_setting_image)gameObject.GetComponent(typeof(item_setting_image)));
			inventory_texture_script.settingItem(item_id);
			
			blank_judgment = true;
		}
	}
	
	// すべてのイメージを戻し促す
	public void restoreImage(){

		// default texture
		renderer.material.mainTexture = main_texture_define;
		// default texture
		text_script.restoreImage();
	}


}
