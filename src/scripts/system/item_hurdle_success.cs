/*
 * Holds one flag: hurdleSuccessOn sets it, hurdleSuccessEnd clears it, and getItemState reads it.
 */
using UnityEngine;

[System.Serializable]
public class item_hurdle_success : MonoBehaviour {

	private bool item_use;
	
	public void  hurdleSuccessOn (){
		item_use = true;
	}
	
	public void  hurdleSuccessEnd (){
		item_use = false;
	}
	
	public bool  getItemState (){
		return item_use;
	}
	
}
