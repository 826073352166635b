using UnityEngine;
using Xunit;

// a stand-in for the background, character and rival that action_stop halts: records what it is told
public class speed_receiver : MonoBehaviour
{
	public string heard = "";
	void setSpeed(float speed) { heard += "speed " + speed + ";"; }
	void setAnimationSpeed(int speed) { heard += "animation " + speed + ";"; }
}

public class SmallJobTests
{
	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	// a touchable object: a 20x20 box at screen (x, y) seen by the camera at (0, 0, -10)
	static GameObject Button(GameObject parent, string name, float x, float y)
	{
		GameObject go = Child(parent, name);
		go.transform.position = new Vector3(x, y, 0f);
		go.transform.localScale = new Vector3(20f, 20f, 1f);
		go.AddComponent<BoxCollider>();
		return go;
	}

	static void Camera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0f, 0f, -10f);
	}

	static game_sound_effect SoundManager()
	{
		GameObject go = new GameObject("sound_manager");
		go.AddComponent<AudioSource>();
		game_sound_effect sound = go.AddComponent<game_sound_effect>();
		sound.background_audio = new GameObject("bgm").AddComponent<AudioSource>();
		sound.background_audio.clip = new AudioClip("bgm");
		sound.background_audio.Play();
		foreach (System.Reflection.FieldInfo f in typeof(game_sound_effect).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(sound, new AudioClip(f.Name));
		return sound;
	}

	static void Digit(GameObject number)
	{
		GameObject digit = Child(number, "digit");
		digit.AddComponent<MeshRenderer>();
		digit.AddComponent<select_number>();
	}

	static void Tap(float x, float y, TouchPhase phase)
	{
		EngineHost.Touch(EngineHost.Finger(x, y, phase));
		EngineHost.Step();
	}

	[Fact]
	public void J21_pause_button_or_escape_stops_time_and_hides_the_gestures_resume_restores_them()
	{
		EngineHost.Reset();
		Camera();
		SoundManager();
		GameObject ui = new GameObject("UI");
		GameObject gestures = Child(ui, "gesture_array");
		Child(gestures, "up");
		GameObject clock = Child(ui, "time_manager");
		total_play_time_script countdown = clock.AddComponent<total_play_time_script>();
		countdown.total_play_time = 90f;
		countdown.total_time = clock.AddComponent<NumberManager>();
		for (int i = 0; i < 3; i++) Digit(clock);
		GameObject pause = new GameObject("pause");
		GameObject button = Button(pause, "pause_button", 100f, 100f);
		button.AddComponent<active_pause>();
		button.AddComponent<pause_button>();
		GameObject menu = Child(pause, "pause_select_buttons");
		menu.AddComponent<pause_buttons_manager>();
		Button(menu, "resume_button", 0f, 0f).AddComponent<resume_button>().click = new GameObject("click");
		EngineHost.Play();
		EngineHost.Step();
		Assert.False(button.active);
		clock.SendMessage("timeActivity");
		Assert.True(button.active);

		Tap(100f, 100f, TouchPhase.Ended);
		float left = countdown.returnTime();
		EngineHost.Step(10);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(gestures.active);
		Assert.Equal(left, countdown.returnTime());
		Tap(0f, 0f, TouchPhase.Began);
		Tap(0f, 0f, TouchPhase.Ended);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(gestures.active);
		Assert.False(menu.active);

		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Step();
		Assert.Equal(0f, Time.timeScale);
		Assert.False(gestures.active);
		Assert.Empty(EngineHost.Errors);
	}

	// one speaker of the talk: its box, face, line and name
	static character_temp_messenger Speaker(GameObject story, string name, bool left)
	{
		GameObject speaker = Child(story, name);
		Child(speaker, "talk_box");
		GameObject face = Child(speaker, "face");
		face.AddComponent<MeshRenderer>();
		if (left) face.AddComponent<left_face_select>(); else face.AddComponent<face_select>();
		foreach (string part in new string[] { "text", "name" })
		{
			GameObject go = Child(speaker, part);
			go.AddComponent<MeshRenderer>();
			go.AddComponent<TextMesh>().text = "...";
			if (part == "text") go.AddComponent<talk_texture_change>(); else go.AddComponent<talk_text_name_change>();
		}
		return speaker.AddComponent<character_temp_messenger>();
	}

	static string Line(character_temp_messenger speaker, string part) { return speaker.transform.FindChild(part).GetComponent<TextMesh>().text; }
	static Material Look(character_temp_messenger speaker, string part) { return speaker.transform.FindChild(part).renderer.material; }

	// the talk scene: the speakers start before the manager (Unity gives no order; the talk needs this one)
	static story_total_manager Story(Material[] faces)
	{
		EngineHost.Reset();
		Camera();
		SoundManager();
		character_temp_messenger hero = Speaker(null, "hero", true), rival = Speaker(null, "rival", false);
		GameObject skip = Button(null, "skip", 200f, 200f);
		skip.AddComponent<skip>();
		GameObject go = new GameObject("story");
		foreach (Component part in new Component[] { hero, rival, skip.transform }) part.transform.parent = go.transform;
		story_total_manager story = go.AddComponent<story_total_manager>();
		story.tark_manager = new character_temp_messenger[] { hero, rival };
		story.Story_hide = new GameObject("story_hide");
		story.fade_object = new GameObject("fade");
		story.fade_object.AddComponent<MeshRenderer>();
		story_hide fade = story.fade_object.AddComponent<story_hide>();
		fade.flash_red = fade.flash_start_first = true;
		fade.max_alpha = 0.8f;
		story.story_texture_material = new Material();
		story.first_Name = new string[] { "Tap", "Rival", "Tap" };
		story.first_story_texture = new string[] { "Hi", "Catch me", "Wait" };
		story.first_story_texture_ko = new string[] { "안녕", "잡아 봐", "기다려" };
		story.first_story_face = faces;
		story.first_talk_main_character = new bool[] { true, false, true };
		story.last_Name = new string[] { "Rival" };
		story.last_story_texture = story.last_story_texture_ko = new string[] { "You win" };
		story.last_story_face = new Material[] { faces[1] };
		story.last_talk_main_character = new bool[] { false };
		return story;
	}

	[Fact]
	public void J22_story_talk_shows_a_line_a_touch_swaps_speaker_the_end_restores_time_and_music_skip_and_last_talk_end_it()
	{
		Material[] faces = { new Material(), new Material(), new Material() };
		story_total_manager story = Story(faces);
		character_temp_messenger hero = story.tark_manager[0], rival = story.tark_manager[1];
		EngineHost.SetLanguage(SystemLanguage.Korean);
		EngineHost.Play();
		EngineHost.Step();
		AudioSource bgm = GameObject.Find("bgm").GetComponent<AudioSource>();
		Assert.Equal(0f, Time.timeScale);
		Assert.False(bgm.isPlaying);
		Assert.Equal(new object[] { "안녕", "Tap", faces[0] }, new object[] { Line(hero, "text"), Line(hero, "name"), Look(hero, "face") });
		Tap(0f, 0f, TouchPhase.Began);
		Assert.Equal(new object[] { "잡아 봐", "Rival", faces[1] }, new object[] { Line(rival, "text"), Line(rival, "name"), Look(rival, "face") });
		Assert.Same(story.story_texture_material, Look(hero, "text"));
		Assert.NotNull(rival.transform.FindChild("talk_box/story_hide(Clone)"));
		Tap(0f, 0f, TouchPhase.Began);
		Assert.Equal("기다려", Line(hero, "text"));
		Assert.NotSame(story.story_texture_material, Look(hero, "text"));
		Tap(0f, 0f, TouchPhase.Began);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(bgm.isPlaying);
		Assert.False(story.gameObject.active);
		Assert.Equal("...", Line(hero, "text"));

		story = Story(faces);
		GameObject effects = new GameObject("effect_manager");
		manager_effect effect = effects.AddComponent<manager_effect>();
		effect.story_manager = story;
		effect.score_bar = new GameObject("score_bar").AddComponent<score_bar_script>();
		effect.score_bar.gameObject.AddComponent<Rigidbody>();
		effect.score_bar.best = Child(effect.score_bar.gameObject, "best");
		EngineHost.Play();
		EngineHost.Step();
		Tap(200f, 200f, TouchPhase.Began);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(story.gameObject.active);
		effects.SendMessage("fadeActionEnd");
		EngineHost.Run(1.1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.InRange(GameObject.Find("fade(Clone)").renderer.material.color.a, 0.2f, 0.8f);
		Assert.Equal("You win", Line(story.tark_manager[1], "text"));
		Tap(0f, 0f, TouchPhase.Began);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(effect.score_bar.gameObject.active);
		Assert.Empty(EngineHost.Errors);
	}

	static string[] Played(GameObject go) { return go.GetComponent<AudioSource>().played.ConvertAll(c => c.name).ToArray(); }

	[Fact]
	public void J24_sound_cues_play_their_clips_the_hold_warning_loops_pauses_and_ends()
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
		frames.frameprocess_per_second = 8;
		frames.MAX_FRAME_COUNT = frames.xCount = 12;
		frames.yCount = frames.ani_index_x = frames.ani_index_y = 1;
		frames.isLoop = true;
		runner.AddComponent<titile_character>().sound_manager = title;
		EngineHost.Play();
		EngineHost.Step();

		foreach (string cue in new string[] { "gestureSuccessSound", "itemSound", "clearBackgroundSound", "selectButton" }) game.SendMessage(cue);
		effects.SendMessage("AcivityFlash");
		Assert.Equal(new string[] { "gesture_success_sound", "item_sound", "clear_fly_sound", "select_button", "flash_sound" }, Played(game));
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
		go.AddComponent<MeshRenderer>().sharedMaterial = new Material { mainTexture = new Texture2D(256, 128) };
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
	public void J25_touch_and_restart_button_load_intro_sprites_animate_and_place_particles_hide_action_stop_halts()
	{
		EngineHost.Reset();
		new GameObject("demo").AddComponent<changeScene>();
		EngineHost.Play();
		EngineHost.Step();
		Assert.Equal("", Application.loadedLevelName);
		Tap(300f, 300f, TouchPhase.Began);
		Assert.Equal("intro", Application.loadedLevelName);

		EngineHost.Reset();
		GameObject debug = new GameObject("debug");
		debug.AddComponent<restart>();
		Tap(50f, 70f, TouchPhase.Ended);
		Assert.Equal("", Application.loadedLevelName);
		debug.SendMessage("buttonActivity");
		Tap(50f, 70f, TouchPhase.Ended);
		Assert.Equal("intro", Application.loadedLevelName);

		EngineHost.Reset();
		uv_animation run = Sheet<uv_animation>();
		uv_animation_up effect = Sheet<uv_animation_up>();
		GameObject icon = new GameObject("icon");
		icon.AddComponent<MeshRenderer>().sharedMaterial = new Material { mainTexture = new Texture2D(200, 100) };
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
		EngineHost.Run(1.12f);
		Assert.Equal(new object[] { 5, false, 0f, 0.5f }, new object[] { run.getCurrentFrame(), run.getAnimationEnd(), run.renderer.material.GetTextureOffset("_MainTex").x, run.renderer.material.GetTextureOffset("_MainTex").y });
		Assert.Equal(new Vector2(64f, 64f), (Vector2)run.transform.localScale);
		Assert.False(effect == null);
		Assert.Equal(40.0, icon.transform.localScale.x, 3);
		Assert.Equal(30.0, icon.transform.localScale.y, 3);
		Assert.Equal(0.1, icon.renderer.sharedMaterial.GetTextureOffset("_MainTex").x, 3);
		Assert.True(sparks.active);
		sparks.particleEmitter.particleCount = 0;
		stone.SendMessage("endAction");
		EngineHost.Run(0.5f);
		Assert.True(run.getAnimationEnd() && run.getCurrentFrame() == 6);
		Assert.True(effect == null);
		Assert.False(sparks.active);
		Assert.Equal(new string[] { "speed 0;", "animation 0;", "animation 0;speed 0;" },
			System.Array.ConvertAll(new GameObject[] { stone.background_manager_, stone.character_, stone.enemy_character_ }, o => o.GetComponent<speed_receiver>().heard));
		Assert.Empty(EngineHost.Errors);
	}
}
