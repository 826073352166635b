using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// the menu scenes (logo, title, credits, loading, stage select) built as their scenes hold them, over a
// save folder of the test's own; the camera sits at the origin, so a screen point is the world point
public class MenuTests : IDisposable
{
	readonly string save = Directory.CreateTempSubdirectory().FullName;
	public void Dispose() { Directory.Delete(save, true); }

	// a new run of the game (as after a restart) over this test's save
	void Boot() { EngineHost.Reset(); EngineHost.SetDataPath(save); }

	static T Add<T>(string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.AddComponent<MeshRenderer>();
		return go.AddComponent<T>();
	}

	static GameObject Box(string name, float x, float y, float width, float height)
	{
		GameObject go = Add<BoxCollider>(name).gameObject;
		go.transform.position = new Vector3(x, y, 0);
		go.transform.localScale = new Vector3(width, height, 1);
		return go;
	}

	static void Tap(float x, float y)
	{
		EngineHost.Touch(EngineHost.Finger(x, y, TouchPhase.Began));
		EngineHost.Step();
		EngineHost.Touch(EngineHost.Finger(x, y, TouchPhase.Ended));
		EngineHost.Step();
	}

	static share_data Share()
	{
		GameObject go = new GameObject("share_data_object");
		go.AddComponent<xml_read>();
		go.AddComponent<ending_check>();
		share_data share = go.AddComponent<share_data>();
		share.rank_point = Enumerable.Repeat(1000, 20).ToArray();
		return share;
	}

	static share_data Held() { return GameObject.Find("/share_data_object").GetComponent<share_data>(); }

	static GameObject Screen()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		GameObject sound = new GameObject("sound_manager");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<sound_action>();
		return sound;
	}

	static Material Art(int width, int height)
	{
		Material material = new Material();
		material.mainTexture = new Texture2D(width, height);
		return material;
	}

	// title: continue (two-tap main_select) at (110,100), new game (one-tap play_action) at (110,200),
	// credits at (110,300); the warning's OK at (300,100), Cancel at (400,100)
	static void Title()
	{
		Share();
		GameObject sound = Screen();
		main_action_manager actions = new GameObject("action_manager").AddComponent<main_action_manager>();
		GameObject warning = new GameObject("warning_background");
		warning.AddComponent<new_start_warning>();
		foreach (bool ok in new[] { true, false })
		{
			GameObject button = Box(ok ? "ok" : "cancel", ok ? 300 : 400, 100, 60, 30);
			button.transform.parent = warning.transform;
			warning_button script = button.AddComponent<warning_button>();
			script.cansle_or_ok = ok;
			script.click = new GameObject("click");
		}
		GameObject go_on = Box("continue", 110, 100, 80, 40);
		main_select select = go_on.AddComponent<main_select>();
		select.move_speed = -100;
		select.move_max_position_x = 20;
		select.action_manager = actions.gameObject;
		select.sound_manager = sound;
		main_first_action slide = go_on.AddComponent<main_first_action>();
		slide.move_speed = 400;
		slide.move_max_position_x = 200;
		slide.move_vector_left = true;
		slide.action_manager = actions.gameObject;
		GameObject fresh = Box("new_game", 110, 200, 80, 40);
		fresh.AddComponent<uv_animation>();
		fresh.AddComponent<play_action>().select_chage_material = new Material();
		Box("creadit", 110, 300, 80, 40).AddComponent<title_creadit_move>();
		main_second_action fade = Add<main_second_action>("select_fade");
		fade.select_fadein = true;
		fade.fadeSpeed = 1;
		fade.action_manager = actions.gameObject;
		object_hide logo = Add<object_hide>("title_logo");
		logo.time = 1;
		logo.message_object = actions.gameObject;
		main_character_action runner = Add<main_character_action>("character");
		runner.gameObject.AddComponent<uv_animation>();
		runner.move_speed = 100;
		actions.first_oder_objects = new[] { go_on };
		actions.second_oder_objects = new[] { fade.gameObject, logo.gameObject, runner.gameObject, Add<object_hide>("background").gameObject };
	}

	// stage select over the save: Stage_1 centred at (-130,-80), Stage_2 and Stage_3 left of it; play at (400,-300)
	static void StageSelect()
	{
		Share();
		GameObject sound = Screen();
		Add<scroll_select_stage>("scroll_view");
		GameObject[] stars = { new GameObject("star"), new GameObject("half_star"), new GameObject("star_slot") };
		GameObject locked = new GameObject("lock");
		for (int n = 3; n >= 1; n--)   // FindGameObjectsWithTag gives them last first, as scroll_select_stage expects
		{
			GameObject stage = Box("Stage_" + n, 0, 0, 200, 200);
			stage.tag = "scene_item";
			button_create button = stage.AddComponent<button_create>();
			button.texture = new Material();
			button.lock_texture = locked;
			stage.AddComponent<rank_select>().rank_texture_object = stars;
		}
		Box("play", 400, -300, 100, 50);
		Box("back", -500, 200, 100, 50).AddComponent<back_button>().sound_manager = sound;
		new GameObject("select").AddComponent<select_check>().click = new GameObject("click");
	}

	static int Shown(string stage, string item)
	{
		return GameObject.Find(stage).GetComponentsInChildren(typeof(Transform)).Count(t => t.name == item + "(Clone)");
	}

	[Fact]
	public void J1_the_logo_fades_in_and_out_for_each_logo_then_loads_title_with_the_ad_hidden()
	{
		Boot();
		h fade = Add<h>("logo");
		fade.fadeOutTexture = new[] { new Texture2D(256, 256), new Texture2D(256, 256) };
		new GameObject("ad").AddComponent<logo_ad>();
		EngineHost.Play();
		EngineHost.Run(2);
		Assert.InRange(fade.renderer.material.color.a, 0.5f, 0.7f);
		EngineHost.Run(10);
		Assert.Equal("", Application.loadedLevelName);
		EngineHost.Run(2);
		Assert.Equal("title", Application.loadedLevelName);
		Assert.Contains("onAdHide", EngineHost.AndroidCalls);
	}

	[Fact]
	public void J2_continue_runs_the_exit_animation_then_loads_loading_scene_holding_stage_select_and_escape_quits()
	{
		Boot();
		Title();
		EngineHost.Play();
		Tap(110, 100);
		EngineHost.Run(0.5f);
		Tap(125, 100);
		EngineHost.Run(0.5f);
		Assert.Equal("", Application.loadedLevelName);
		EngineHost.Run(2);
		Assert.Equal("loading_scene", Application.loadedLevelName);
		Assert.Equal("stage_select", Held().getLoadingScene());

		Boot();
		Title();
		EngineHost.Play();
		EngineHost.Step();
		Assert.False(EngineHost.QuitCalled);
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Step();
		Assert.True(EngineHost.QuitCalled);
	}

	[Fact]
	public void J2_J6_new_game_over_a_save_warns_cancel_reloads_title_ok_resets_the_progress_and_goes_on()
	{
		Boot();
		share_data share = Share();
		EngineHost.Play();
		share.openStage("Stage_2", 1, 1500);
		Boot();
		EngineHost.LevelLoaded = level => { if (level == "title") Title(); };
		Title();
		EngineHost.Play();
		Tap(110, 200);
		Assert.NotNull(GameObject.Find("warning_background"));
		Assert.Equal(0f, Time.timeScale);
		Tap(400, 100);
		Assert.Equal("title", Application.loadedLevelName);
		Assert.Equal(1500, Held().getStageInformationBestPoint(0));
		Tap(110, 200);
		Tap(300, 100);
		EngineHost.Run(3);
		Assert.Equal("loading_scene", Application.loadedLevelName);
		Assert.Equal("stage_select", Held().getLoadingScene());
		Assert.Empty(EngineHost.Errors);
		Boot();
		share = Share();
		EngineHost.Play();
		Assert.Equal(0, share.getStageInformationBestPoint(0));
		Assert.False(share.getMenuButtonInfomatiom().open[1]);
	}

	[Fact]
	public void J3_the_title_button_opens_the_credits_and_a_touch_there_goes_to_title_or_after_the_last_ending_to_logo()
	{
		Boot();
		EngineHost.LevelLoaded = level => { if (level == "creadits") new GameObject("credits").AddComponent<creadit_touch>(); };
		Title();
		EngineHost.Play();
		Tap(110, 300);
		Assert.Equal("creadits", Application.loadedLevelName);
		Tap(10, 10);
		Assert.Equal("title", Application.loadedLevelName);
		Boot();
		Share().GetComponent<ending_check>().LastEndingOn();
		new GameObject("credits").AddComponent<creadit_touch>();
		EngineHost.Play();
		Tap(10, 10);
		Assert.Equal("logo", Application.loadedLevelName);
	}

	[Fact]
	public void J4_loading_shows_the_korean_screen_and_tip_on_a_korean_system_and_loads_the_scene_held()
	{
		Boot();
		EngineHost.SetLanguage(SystemLanguage.Korean);
		Share().setLoadingScene("Stage_3");
		loading screen = Add<loading>("loading");
		screen.ko_loding = Art(512, 128);
		loding_text tip = Add<loding_text>("tip");
		tip.top_material = new[] { Art(256, 32), Art(256, 32), Art(256, 32) };
		tip.ko_material = new[] { Art(300, 40), Art(300, 40), Art(300, 40) };
		screen.tip_object = tip.gameObject;
		Renderer shown = screen.renderer, tip_shown = tip.renderer;
		EngineHost.Play();
		EngineHost.Step();
		Assert.Same(screen.ko_loding, shown.sharedMaterial);
		Assert.Contains(tip_shown.sharedMaterial, tip.ko_material);
		Assert.Contains("onAdShow", EngineHost.AndroidCalls);
		Assert.Equal("Stage_3", Application.loadedLevelName);
	}

	[Fact]
	public void J5_touching_the_centred_open_stage_then_play_loads_it_through_loading_scene_and_back_loads_title()
	{
		Boot();
		StageSelect();
		EngineHost.Play();
		EngineHost.Step();
		Assert.Null(GameObject.Find("/play"));
		Tap(-130, -80);
		Assert.NotNull(GameObject.Find("/play"));
		Tap(400, -300);
		Assert.Equal("loading_scene", Application.loadedLevelName);
		Assert.Equal("Stage_1", Held().getLoadingScene());
		Boot();
		StageSelect();
		EngineHost.Play();
		Tap(-500, 200);
		Assert.Equal("title", Application.loadedLevelName);
		Assert.Null(GameObject.Find("/share_data_object"));
	}

	[Fact]
	public void J6_a_new_best_survives_a_restart_stage_select_shows_its_stars_the_next_stage_open_and_a_closed_one_locked()
	{
		Boot();
		share_data share = Share();
		EngineHost.Play();
		share.openStage("Stage_2", 1, 1500);
		Boot();
		StageSelect();
		EngineHost.Play();
		Assert.Equal(3, Shown("Stage_1", "star"));
		Assert.Equal(0, Shown("Stage_2", "star"));
		Assert.Equal(0, Shown("Stage_2", "lock"));
		Assert.Equal(1, Shown("Stage_3", "lock"));
	}

	// the save's rules: a first run has no save and only Stage_1 open; a best on the last stage is kept and opens nothing past it
	[Fact]
	public void J6_a_first_run_opens_only_Stage_1_and_a_best_on_Stage_20_is_kept()
	{
		Boot();
		share_data share = Share();
		EngineHost.Play();
		Assert.False(share.getFirstStartCheck());
		Assert.Equal(new[] { 0 }, share.getMenuButtonInfomatiom().open.Select((open, i) => open ? i : -1).Where(i => i >= 0));
		share.openStage("ending_scene", 20, 4000);
		Boot();
		share = Share();
		EngineHost.Play();
		Assert.True(share.getFirstStartCheck());
		Assert.Equal(4000, share.getStageInformationBestPoint(19));
		Assert.Equal(20, share.getMenuButtonInfomatiom().open.Length);
		Assert.Empty(EngineHost.Errors);
	}
}
