/*
 * Checks small components one at a time: the pause control, the story talk, sound cues, the
 * sprite-sheet helpers, particle hiding and action_stop. The pause and story tests build Stage_1
 * with StageBuilder; the other tests build their objects by hand after EngineHost.Reset and start
 * them with Play. speed_receiver stands in for the objects that action_stop messages and records
 * each call it gets, in order. SoundManager fills every public AudioClip field of
 * game_sound_effect with a clip named after that field, so Played can compare clip names with
 * field names.
 */
using UnityEngine;
using Xunit;

// a stand-in for the background, character and rival that action_stop halts: records what it is told
public class speed_receiver : MonoBehaviour
{
	/// <summary>
	/// Each message appends one entry, so both the order and the count of calls are checked;
	/// setAnimationSpeed followed by setSpeed gives "animation 0;speed 0;".
	/// </summary>
	public string heard = "";
	void setSpeed(float speed) { heard += "speed " + speed + ";"; }
	void setAnimationSpeed(int speed) { heard += "animation " + speed + ";"; }
}

public class SmallJobTests
{
	static game_sound_effect SoundManager()
	{
		GameObject go = new GameObject("sound_manager");
		go.AddComponent<AudioSource>();
		game_sound_effect sound = go.AddComponent<game_sound_effect>();
		// The background track is started here so that the stop and play cues have a playing state
		// to change.
		sound.background_audio = new GameObject("bgm").AddComponent<AudioSource>();
		sound.background_audio.clip = new AudioClip("bgm");
		sound.background_audio.Play();
		// GetFields() with no arguments returns only public fields, so only public clip fields get
		// a clip.
		foreach (System.Reflection.FieldInfo f in typeof(game_sound_effect).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(sound, new AudioClip(f.Name));
		return sound;
	}

	/// <summary>
	/// Sends one touch phase with a single step after it; began and ended are separate calls here.
	/// </summary>
	static void Tap(float x, float y, TouchPhase phase)
	{
		EngineHost.Touch(EngineHost.Finger(x, y, phase));
		EngineHost.Step();
	}

	[Fact]
	public void pause_button_or_escape_stops_time_and_hides_the_gestures_resume_restores_them()
	{
		StageBuilder.Build("Stage_1", StageTests.Data(), false);
		total_play_time_script countdown = StageBuilder.Find<total_play_time_script>("/UI/time_manager");
		EngineHost.Step();
		Assert.True(StageTests.RunUntil(() => GameObject.Find("/pause/pause_button") != null, 3));
		// (350,220) is the pause button, and the countdown is read right after pausing.
		Tap(350f, 220f, TouchPhase.Ended);
		float left = countdown.returnTime();
		// Ten steps later the countdown has not moved, time scale is 0 and the gesture row is
		// hidden.
		EngineHost.Step(10);
		Assert.Equal(0f, Time.timeScale);
		Assert.Null(GameObject.Find("/UI/gesture_array"));
		Assert.Equal(left, countdown.returnTime());
		// A began and then an ended touch at (0,100) resumes play: time scale goes back to 1, the
		// gesture row returns and the select buttons are gone.
		Tap(0f, 100f, TouchPhase.Began);
		Tap(0f, 100f, TouchPhase.Ended);
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(GameObject.Find("/UI/gesture_array"));
		Assert.Null(GameObject.Find("/pause/pause_select_buttons"));

		EngineHost.FrameTime(0.01f); // 100 frames a second: Escape on a frame that runs no physics step
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Step();
		Assert.Equal(0f, Time.timeScale);
		Assert.Null(GameObject.Find("/UI/gesture_array"));
		Assert.Empty(EngineHost.Errors);
	}

	static string Line(character_temp_messenger speaker, string part) { return speaker.transform.FindChild(part).GetComponent<TextMesh>().text; }
	static Material Look(character_temp_messenger speaker, string part) { return speaker.transform.FindChild(part).renderer.material; }

	[Fact]
	public void story_talk_shows_a_line_a_touch_swaps_speaker_the_end_restores_time_and_music_the_last_talk_and_skip()
	{
		// The true argument builds the stage with its story on, so at the first line time scale is
		// 0 and the music is stopped.
		StageBuilder.Build("Stage_1", StageTests.Data(), true);
		EngineHost.SetLanguage(SystemLanguage.Korean);
		story_total_manager story = StageBuilder.Find<story_total_manager>("/UI/story");
		character_temp_messenger hero = story.tark_manager[0], rival = story.tark_manager[1];
		EngineHost.Step();
		AudioSource bgm = GameObject.Find("background_sound").GetComponent<AudioSource>();
		Assert.Equal(0f, Time.timeScale);
		Assert.False(bgm.isPlaying);
		// The expected Korean line, speaker name and first face are compared together as one
		// array, so a mismatch shows all three.
		Assert.Equal(new object[] { "거기 서!", "hero", story.first_story_face[0] }, new object[] { Line(hero, "text"), Line(hero, "name"), Look(hero, "face") });
		// Each touch moves the talk on by one line: the rival speaks with its face, the hero's
		// text takes the story material, and a Story_hide clone is placed in the rival's talk box.
		Tap(0f, 0f, TouchPhase.Began);
		Assert.Equal(new object[] { "잡아 봐", "rival", story.first_story_face[1] }, new object[] { Line(rival, "text"), Line(rival, "name"), Look(rival, "face") });
		Assert.Same(story.story_texture_material, Look(hero, "text"));
		Assert.NotNull(rival.transform.FindChild("talk_box/Story_hide(Clone)"));
		Tap(0f, 0f, TouchPhase.Began);
		Assert.Equal("간다", Line(hero, "text"));
		Assert.NotSame(story.story_texture_material, Look(hero, "text"));
		// The third touch ends the talk: time and music come back, the story object is deactivated
		// and the hero's text is cleared.
		Tap(0f, 0f, TouchPhase.Began);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(bgm.isPlaying);
		Assert.False(story.gameObject.active);
		Assert.Equal("", Line(hero, "text"));

		// fadeActionEnd sent to the effect manager starts the closing talk; 1.1 seconds later time
		// is stopped, the fade is partway and the rival's line shows.
		GameObject.Find("effect_manager").SendMessage("fadeActionEnd");
		EngineHost.Run(1.1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.InRange(GameObject.Find("fade(Clone)").renderer.material.color.a, 0.2f, 0.8f);
		Assert.Equal("졌다", Line(rival, "text"));
		// A touch at (300,100) skips the rest of the talk: time resumes, the story hides and the
		// score background appears.
		Tap(300f, 100f, TouchPhase.Began);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(story.gameObject.active);
		Assert.NotNull(GameObject.Find("/UI/score_background"));
		Assert.Empty(EngineHost.Errors);
	}

	/// <summary>
	/// Turns the host AudioSource's record of played clips into their names, in play order.
	/// </summary>
	static string[] Played(GameObject go) { return go.GetComponent<AudioSource>().played.ConvertAll(c => c.name).ToArray(); }

	[Fact]
	public void sound_cues_play_their_clips_the_hold_warning_loops_pauses_and_ends()
	{
		EngineHost.Reset();
		game_sound_effect sound = SoundManager();
		GameObject game = sound.gameObject;
		manager_effect effects = new GameObject("effect_manager").AddComponent<manager_effect>();
		effects.last_flash = new GameObject("flash").AddComponent<last_effect_flash>();
		effects.last_flash.gameObject.AddComponent<MeshRenderer>();
		GameObject menu = new GameObject("menu_sound");
		menu.AddComponent<AudioSource>();
		menu_sound_manager buttons = menu.AddComponent<menu_sound_manager>();
		buttons.select_sound = new AudioClip("select");
		buttons.next_scene_sound = new AudioClip("next");
		GameObject title = new GameObject("title_sound");
		title.AddComponent<AudioSource>();
		title.AddComponent<sound_action>().run_sound = new AudioClip("run");
		GameObject runner = new GameObject("title_character");
		runner.AddComponent<MeshRenderer>();
		uv_animation frames = runner.AddComponent<uv_animation>();
		// The title character loops 12 frames at 8 a second, and the run clip is expected twice
		// over the 1.5 seconds run later.
		frames.frameprocess_per_second = 8;
		frames.MAX_FRAME_COUNT = frames.xCount = 12;
		frames.yCount = frames.ani_index_x = frames.ani_index_y = 1;
		frames.isLoop = true;
		runner.AddComponent<titile_character>().sound_manager = title;
		EngineHost.Play();
		EngineHost.Step();

		// Each cue plays its clip on the manager's own AudioSource, and AcivityFlash sent to the
		// effect manager adds flash_sound there too, in the order sent.
		foreach (string cue in new string[] { "gestureSuccessSound", "itemSound", "clearBackgroundSound", "selectButton" }) game.SendMessage(cue);
		effects.SendMessage("AcivityFlash");
		Assert.Equal(new string[] { "gesture_success_sound", "item_sound", "clear_fly_sound", "select_button", "flash_sound" }, Played(game));
		// The hold warning gets an object of its own with a looping source; PauseSound true and
		// false stop and resume it, and the object is gone within 1.5 seconds after
		// holdWarringSoundEnd.
		game.SendMessage("holdWarringSound");
		AudioSource warning = GameObject.Find("warring_sound_object").GetComponent<AudioSource>();
		Assert.True(warning.isPlaying && warning.loop && warning.clip == sound.Hold_warring);
		game.SendMessage("PauseSound", true);
		Assert.False(warning.isPlaying);
		game.SendMessage("PauseSound", false);
		Assert.True(warning.isPlaying);
		game.SendMessage("holdWarringSoundEnd");
		game.SendMessage("backGroundSoundStop");
		Assert.False(sound.background_audio.isPlaying);
		game.SendMessage("backGroundSoundPlay");
		Assert.True(sound.background_audio.isPlaying);
		menu.SendMessage("SelectSound");
		menu.SendMessage("NextSceneSound");
		Assert.Equal(new string[] { "select", "next" }, Played(menu));
		EngineHost.Run(1.5f);
		Assert.Null(GameObject.Find("warring_sound_object"));
		Assert.Equal(new string[] { "run", "run" }, Played(title));
		Assert.Empty(EngineHost.Errors);
	}

	// a 4x2 sprite sheet played once: 6 frames at 4 frames a second
	static T Sheet<T>() where T : MonoBehaviour
	{
		GameObject go = new GameObject(typeof(T).Name);
		// A 256 by 128 texture split 4 by 2 gives cells of 64 by 64, the local scale asserted
		// later.
		go.AddComponent<MeshRenderer>().sharedMaterial = new Material { mainTexture = new Texture2D(256, 128) };
		// dynamic lets one helper set the same named fields on both sheet types.
		dynamic sheet = go.AddComponent<T>();
		sheet.frameprocess_per_second = 4;
		sheet.MAX_FRAME_COUNT = 6;
		sheet.xCount = 4;
		sheet.yCount = 2;
		sheet.ani_index_x = sheet.ani_index_y = 1;
		sheet.tiling_x = 0.25f;
		sheet.tiling_y = 0.5f;
		return (T)sheet;
	}

	[Fact]
	public void touch_and_restart_button_load_intro_sprites_animate_and_place_particles_hide_action_stop_halts()
	{
		EngineHost.Reset();
		// changeScene loads intro on the first touch, and no level is loaded before it.
		new GameObject("demo").AddComponent<changeScene>();
		EngineHost.Play();
		EngineHost.Step();
		Assert.Equal("", Application.loadedLevelName);
		Tap(300f, 300f, TouchPhase.Began);
		Assert.Equal("intro", Application.loadedLevelName);

		EngineHost.Reset();
		GameObject debug = new GameObject("debug");
		debug.AddComponent<restart>();
		// restart ignores a tap at (50,70) until buttonActivity is sent; after that, the same tap
		// loads intro.
		Tap(50f, 70f, TouchPhase.Ended);
		Assert.Equal("", Application.loadedLevelName);
		debug.SendMessage("buttonActivity");
		Tap(50f, 70f, TouchPhase.Ended);
		Assert.Equal("intro", Application.loadedLevelName);

		EngineHost.Reset();
		uv_animation run = Sheet<uv_animation>();
		uv_animation_up effect = Sheet<uv_animation_up>();
		GameObject icon = new GameObject("icon");
		Material sheet = new Material { mainTexture = new Texture2D(200, 100) };
		icon.AddComponent<MeshRenderer>().sharedMaterial = sheet;
		uv_object part = icon.AddComponent<uv_object>();
		part.tiling_count = 1;
		part.width = part.left = 2;
		part.height = 3;
		part.top = 1;
		GameObject sparks = new GameObject("sparks");
		sparks.AddComponent<ParticleEmitter>().particleCount = 5;
		sparks.AddComponent<effect_particle_hide>();
		action_stop stone = new GameObject("stone").AddComponent<action_stop>();
		stone.background_manager_ = new GameObject("background_manager").AddComponent<speed_receiver>().gameObject;
		stone.character_ = new GameObject("character").AddComponent<speed_receiver>().gameObject;
		stone.enemy_character_ = new GameObject("enemy_character").AddComponent<speed_receiver>().gameObject;
		// At 4 frames a second, 1.12 seconds reaches frame 5 of 6, so the sheet has not ended yet;
		// with tiling of 0.25 by 0.5, that frame's offset is (0, 0.5).
		EngineHost.Run(1.12f);
		Assert.Equal(new object[] { 5, false, 0f, 0.5f }, new object[] { run.getCurrentFrame(), run.getAnimationEnd(), run.renderer.material.GetTextureOffset("_MainTex").x, run.renderer.material.GetTextureOffset("_MainTex").y });
		Assert.Equal(new Vector2(64f, 64f), (Vector2)run.transform.localScale);
		Assert.False(effect == null);
		// The icon on a 200 by 100 sheet gets a scale of 40 by 30 and an x offset of 0.1 on its
		// renderer, while the shared sheet keeps a zero offset.
		Assert.Equal(40.0, icon.transform.localScale.x, 3);
		Assert.Equal(30.0, icon.transform.localScale.y, 3);
		Assert.Equal(0.1, icon.renderer.sharedMaterial.GetTextureOffset("_MainTex").x, 3);
		Assert.Equal(Vector2.zero, sheet.GetTextureOffset("_MainTex")); // the material the icons share is left as it is
		Assert.True(sparks.active);
		// Once the emitter has no particles left, effect_particle_hide deactivates its object.
		sparks.particleEmitter.particleCount = 0;
		// endAction makes action_stop send speed 0 to the background and animation speed 0 to the
		// character, and both to the rival, animation first.
		stone.SendMessage("endAction");
		EngineHost.Run(0.5f);
		// Half a second more ends the sheet, which plays once, on frame 6, and destroys the
		// uv_animation_up object; Unity's overloaded == reports a destroyed object as null.
		Assert.True(run.getAnimationEnd() && run.getCurrentFrame() == 6);
		Assert.True(effect == null);
		Assert.False(sparks.active);
		Assert.Equal(new string[] { "speed 0;", "animation 0;", "animation 0;speed 0;" },
			System.Array.ConvertAll(new GameObject[] { stone.background_manager_, stone.character_, stone.enemy_character_ }, o => o.GetComponent<speed_receiver>().heard));
		Assert.Empty(EngineHost.Errors);
	}
}
