/*
 * Hides this object and its children at Start; SetEdabled shows or hides them.
 */
using UnityEngine;

public class texture_script : MonoBehaviour {
	// Use this for initialization
	void Start () {
		gameObject.SetActiveRecursively(false);
	}
	public void SetEdabled(bool set_enabled){
		gameObject.SetActiveRecursively(set_enabled);
	}
}
