/*
 * Returns one object from gestures at random; the int form of Random.Range excludes its upper
 * bound, so indices run from 0 to Length-1.
 */
using UnityEngine;

[System.Serializable]
public class gesture_random : MonoBehaviour {

	public 	GameObject[] gestures;


	
	public virtual GameObject  randomGesture (){
		
		int random_number        =   Random.Range(0,gestures.Length);

			
		return  gestures[random_number];

	}

}
