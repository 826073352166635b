using UnityEngine;
using System;

[Serializable]
public class use_item_gesture :MonoBehaviour {
	
	// エフェクトを動かすためのスクリプトの集合体
	private item_gesture_center[] texture_script;

	public use_item_gesture(){
	}
	
	public void Start () {
		this.texture_script = new item_gesture_center[GetComponentsInChildren(typeof(item_gesture_center)).Length];
		int i = 0;
		
		foreach(item_gesture_center texture_object in GetComponentsInChildren(typeof(item_gesture_center))){	
			texture_script[i] = (item_gesture_center)texture_object;
			i++ ;
		}
	}
	
	// すべてのアイテムのジェスチャーを作動を中断・再会する
	public void setEnable(bool set_enable){
		for(int i=0;i<texture_script.Length;i++){
			texture_script[i].setEnable(set_enable);
		}
	}
}
