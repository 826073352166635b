using UnityEngine;
using Xunit;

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
}
