/*
 * Collects every item_gesture_center on this object and its children at Start, and turns them all
 * on or off together.
 */
using UnityEngine;
using System;

[Serializable]
public class use_item_gesture :MonoBehaviour {
	
	// エフェクトを動かすためのスクリプトの集合体
	private item_gesture_center[] gesture_center_scripts;

	public use_item_gesture(){
	}
	
	public void Start () {
		this.gesture_center_scripts = new item_gesture_center[GetComponentsInChildren(typeof(item_gesture_center)).Length];
		int i = 0;
		
		foreach(item_gesture_center gesture_center in GetComponentsInChildren(typeof(item_gesture_center))){	
			gesture_center_scripts[i] = gesture_center;
			i++ ;
		}
	}
	
	// すべてのアイテムのジェスチャーを作動を中断・再会する
	public void setEnable(bool set_enable){
		// The array is built in Start, so setEnable must not be called before Start has run.
		for(int i=0;i<gesture_center_scripts.Length;i++){
			gesture_center_scripts[i].setEnable(set_enable);
		}
	}
}
