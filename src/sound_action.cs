/*
 * Plays one of three assigned clips through this object's AudioSource with PlayOneShot, so
 * overlapping calls play together instead of cutting each other off.
 */
using UnityEngine;
public class sound_action : MonoBehaviour {
	
	public AudioClip select_sound ;
	public AudioClip next_scene_sound ; 
	public AudioClip run_sound ; 
	
	public void NextSceneSound() { 
		audio.PlayOneShot(next_scene_sound) ; 
	}
	
	public void SelectSound() {
		audio.PlayOneShot(select_sound) ; 	
		
	}

	public void RunSound() { 
		audio.PlayOneShot(run_sound) ; 
	}
	


}
