/*
 * On Awake, picks one prefab from items at random, instantiates it and parents it at this object's
 * local origin; items must hold at least one prefab.
 */
using UnityEngine;
using System;

// Awakeに動作しないと、タッチしたきに消しても、ランダムで新しいアイテムがでてくる

[Serializable]
public class item_random :MonoBehaviour {
	
	// ０がfail ip
	public GameObject[] items ;
	
	public item_random(){
	}
	
	public void Awake(){
		
		// Integer Range excludes the upper bound, so with 3 prefabs the index is 0, 1 or 2.
		int random = UnityEngine.Random.Range(0, items.Length);
		GameObject item_clon = (GameObject)Instantiate(items[random],new Vector3(0,0,0),Quaternion.identity) ; // クローンの生成

		item_clon.transform.parent = gameObject.transform ;	
		item_clon.transform.localPosition = new Vector3(0,0,0);
	}
}
