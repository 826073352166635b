/*
 * Runs two scripted dialogues between two speakers and pauses the game while each plays. Start
 * builds one queue of lines for the opening story and one for the closing story from parallel
 * inspector arrays, then starts the opening at once. LastStoryBeforeAction spawns a fade, and
 * Update starts the closing story about a second later. Each touch in Update shows the next queued
 * line on tark_manager[0] or [1] and moves the Story_hide overlay when the speaker changes.
 * StoryEnd resumes time, hides the object and picks its follow-up by which story ran.
 */
using UnityEngine;
using System.Collections;

public class story_total_manager : MonoBehaviour {

	public string FIRST_STORY_INFOMATION = " --------------------------" ;
	public GameObject fade_object ; 
	public GameObject Story_hide ;
	public Material story_texture_material ;
	public string[] first_Name ;
	public string[] first_story_texture ;
	public string[] first_story_texture_ko ;
	public Material[] first_story_face ;
	public bool[] first_talk_main_character ;
	public string END_STORY_INFOMATION = " --------------------------" ;
	public string[] last_Name ;
	public string[] last_story_texture ;
	public string[] last_story_texture_ko ;
	public Material[] last_story_face ;
	public bool[] last_talk_main_character ;
	public string TOLK_MANAGER = " ----------------------------" ;
	/// <summary>
	/// Index 0 shows lines whose character flag is true; index 1 shows the others.
	/// </summary>
	public character_temp_messenger[] tark_manager ; 
	Queue first_queue ; 
	Queue last_queue ;
	/// <summary>
	/// Points at whichever of the two queues is playing, so dequeuing through it consumes that
	/// queue itself.
	/// </summary>
	Queue temp_queue ; 
	/// <summary>
	/// True while the opening story runs. StoryEnd uses it to choose between restarting background
	/// sound and sending backgroundScoreEffect.
	/// </summary>
	bool first_talk ; 
	GameObject fade_object_is ; 
	GameObject effect_manager ; 
	/// <summary>
	/// Set while waiting for the delayed closing story; touches are ignored meanwhile.
	/// </summary>
	bool stroy_on ;
	float save_time ; 
	GameObject story_hide_instance ; 
	/// <summary>
	/// True when tark_manager[0] spoke last, false for index 1.
	/// </summary>
	bool check_tark_turn ; 
	GameObject sound_manager ;
	// Use this for initialization
	void Start () {
		// Calls onAdHide on the current Unity Android activity before the story starts.
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call( "onAdHide" );

		effect_manager = GameObject.Find("/effect_manager") ;
		sound_manager = GameObject.Find("/sound_manager") ; 
		sound_manager.SendMessage("backGroundSoundStop") ; 
		int i = 0 ; 
		first_queue = new Queue () ; 
		last_queue = new Queue () ; 
		// A Korean system language picks the _ko text arrays; every other language uses the
		// default ones. Every parallel array must be at least as long as the texture array each
		// loop runs over.
		string languag = Application.systemLanguage.ToString() ; 
		for( i = 0 ; i < first_story_texture.Length ; i ++ ) { 
			talkInformation save_element = new talkInformation() ; 
			save_element.face = first_story_face[i] ; 
			if( languag == "Korean" ) 
				save_element.talk_texture = first_story_texture_ko[i] ; 
			else 
				save_element.talk_texture = first_story_texture[i] ; 
			save_element.character = first_talk_main_character[i] ; 
			save_element.name = first_Name[i] ; 
			first_queue.Enqueue( save_element ) ; 
		}
		
		for( i = 0 ; i < last_story_texture.Length ; i ++ ) { 
			talkInformation save_element = new talkInformation() ; 
			save_element.face = last_story_face[i] ; 
			if( languag == "Korean" ) 
				save_element.talk_texture = last_story_texture_ko[i] ; 
			else 
				save_element.talk_texture = last_story_texture[i] ; 
			save_element.character = last_talk_main_character[i] ;
			save_element.name = last_Name[i] ;
			last_queue.Enqueue( save_element ) ; 
		}
		FirstStory() ; 
	}
	
	public bool FirstStory()
	{
		first_talk = true ; 
		if( first_queue.Count > 0 ) {  
			// Time stops while the dialogue is shown; StoryEnd sets it back to 1.
			Time.timeScale = 0 ; 

			temp_queue = first_queue ; 
			talkInformation talk_infomation = (talkInformation)temp_queue.Dequeue() ;
			Transform talk_box ;
			
		
			if( talk_infomation.character ) {
				// The overlay is parented to the speaker's talk_box and placed 0.5 past that box's
				// own local z.
				story_hide_instance = (GameObject)Instantiate(Story_hide) ; 
				talk_box = tark_manager[0].gameObject.transform.FindChild("talk_box") ;
				story_hide_instance.transform.parent = talk_box  ;
				story_hide_instance.transform.localPosition = new Vector3(0,0,talk_box.localPosition.z + 0.5f ) ;

				tark_manager[0].TalkSetting( talk_infomation.face , talk_infomation.talk_texture  ,talk_infomation.name ) ; 
				check_tark_turn = true ; 
			}
			else {
				story_hide_instance = (GameObject)Instantiate(Story_hide) ; 
				talk_box = tark_manager[1].gameObject.transform.FindChild("talk_box") ;
				story_hide_instance.transform.parent = talk_box  ;
				story_hide_instance.transform.localPosition = new Vector3(0,0,talk_box.localPosition.z + 0.5f ) ;

				tark_manager[1].TalkSetting( talk_infomation.face , talk_infomation.talk_texture, talk_infomation.name ) ; 
				check_tark_turn = false ; 
			}	
			return true ; 
		}
		else { 
			StoryEnd() ; 
			return false ; 
		}

	}

	public void LastStoryBeforeAction()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call( "onAdHide" );

		fade_object_is = (GameObject)Instantiate(fade_object) ; 
		stroy_on = true ; 
		gameObject.active = true ; 
		// Update compares Time.time with this value. Time.time stands still at time scale 0, so
		// the one-second delay only elapses while time is running.
		save_time = Time.time ; 
	}

	public bool LastStory()
	{
		first_talk = false ; 
		stroy_on = false ; 
		gameObject.SetActiveRecursively(true) ; 

		// Same steps as FirstStory, but for the closing queue; first_talk being false routes
		// StoryEnd to the score effect.
		if( last_queue.Count > 0 ) {  
			Time.timeScale = 0 ; 
			
			
			temp_queue = last_queue ; 

			talkInformation talk_infomation = (talkInformation)temp_queue.Dequeue() ;
			Transform talk_box ;

			if( talk_infomation.character ) {
				story_hide_instance = (GameObject)Instantiate(Story_hide) ; 
				talk_box = tark_manager[0].gameObject.transform.FindChild("talk_box") ;
				story_hide_instance.transform.parent = talk_box  ;
				story_hide_instance.transform.localPosition = new Vector3(0,0,talk_box.localPosition.z + 0.5f ) ;

				tark_manager[0].TalkSetting( talk_infomation.face , talk_infomation.talk_texture ,talk_infomation.name ) ; 
				check_tark_turn = true ; 
			}
			else {
				story_hide_instance = (GameObject)Instantiate(Story_hide) ; 
				talk_box = tark_manager[1].gameObject.transform.FindChild("talk_box") ;
				story_hide_instance.transform.parent = talk_box  ;
				story_hide_instance.transform.localPosition = new Vector3(0,0,talk_box.localPosition.z + 0.5f ) ;

				tark_manager[1].TalkSetting( talk_infomation.face , talk_infomation.talk_texture ,talk_infomation.name ) ; 
				check_tark_turn = false ; 
			}	
			return true ; 
		}
		else { 
			StoryEnd() ; 
			return false ; 
		}
	}

	public void StoryEnd()
	{
		// ReStoreImage is called on both speakers before the object is deactivated. Deactivation
		// also stops Update from taking touches.
		tark_manager[0].ReStoreImage() ; 
		tark_manager[1].ReStoreImage() ; 
		Time.timeScale = 1 ; 
		gameObject.SetActiveRecursively(false) ; 
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

		if( !first_talk ) { 
			effect_manager.SendMessage("backgroundScoreEffect");
			jo.Call( "onAdShow" );
		}
		else { 
 			sound_manager.SendMessage( "backGroundSoundPlay" ) ; 
			jo.Call( "onAdShow" );
		}

	}

	// Update is called once per frame
	void Update () {
		if( stroy_on ) { 
			if( Time.time - save_time > 1 ) { 
				stroy_on = false ; 
				LastStory() ;  
			}
			
		}

		// Only single touches count, and only in their Began phase, so one tap advances one line.
		if( Input.touchCount == 1 && !stroy_on ) { 
			Touch tap = Input.GetTouch(0);
			if( tap.phase == TouchPhase.Began ) {
				if( temp_queue.Count > 0 ) { 
					talkInformation talk_infomation = (talkInformation)temp_queue.Dequeue() ;
					Transform talk_box ; 
				
					if( talk_infomation.character ) {
						// On a speaker change, the new speaker gets TextRestoreActive and the
						// previous speaker's text switches to story_texture_material. The overlay
						// is then recreated under the new speaker's talk_box.
						if( check_tark_turn == false ) { 
							tark_manager[0].TextRestoreActive() ;
							tark_manager[1].ChageMaterialText(story_texture_material) ; 
							Destroy(story_hide_instance) ; 
							story_hide_instance = (GameObject)Instantiate(Story_hide) ; 
							talk_box = tark_manager[0].gameObject.transform.FindChild("talk_box") ;
							story_hide_instance.transform.parent = talk_box  ;
							story_hide_instance.transform.localPosition = new Vector3(0,0,talk_box.localPosition.z + 0.5f ) ;
						}
					
						tark_manager[0].TalkSetting( talk_infomation.face , talk_infomation.talk_texture, talk_infomation.name ) ; 
						check_tark_turn = true ; 
					}
					else {
						
						if( check_tark_turn == true ) { 
							tark_manager[1].TextRestoreActive() ;
							tark_manager[0].ChageMaterialText(story_texture_material) ; 
							Destroy(story_hide_instance) ; 
							story_hide_instance = (GameObject)Instantiate(Story_hide) ; 
							talk_box = tark_manager[1].gameObject.transform.FindChild("talk_box") ;
							story_hide_instance.transform.parent = talk_box  ;
							story_hide_instance.transform.localPosition = new Vector3(0,0,talk_box.localPosition.z + 0.5f ) ;
						}
		
						tark_manager[1].TalkSetting( talk_infomation.face , talk_infomation.talk_texture,talk_infomation.name ) ; 
						check_tark_turn = false ; 
					}
				}
				else {
					// The tap after the last line ends the story. The overlay must be destroyed
					// here because StoryEnd does not remove it.
					Destroy(story_hide_instance) ; 
					StoryEnd() ; 
				}
			}

		}
	}
}
