/*
 * Drives the menu scenes through the engine host. Each test boots a scene with StageBuilder over a
 * temporary save folder that this instance creates and Dispose deletes, then feeds touches, keys
 * and strokes and steps time. It checks the loaded level name, the shared share_data object and
 * the calls the host recorded. Boot can be called several times in one test to stand for a
 * restart, so a value written before one Boot and read after the next shows what the save keeps.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// the menu scenes (logo, title, credits, loading, stage select) as the example builds them, over a save folder
// of the test's own; the camera sits at the origin, so a screen point is the world point
public class MenuTests : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance of the class for each test, so each test gets its own empty
	/// folder, and Dispose removes it with everything written into it.
	/// </summary>
	readonly string save = Directory.CreateTempSubdirectory().FullName;
	public void Dispose() { Directory.Delete(save, true); }

	// a new run of the game (as after a restart) over this test's save, started at a scene
	void Boot(string level) { StageBuilder.Build(level, save, false); }

	/// <summary>
	/// Sends a began and then an ended touch at one point, with a step after each, so a handler
	/// that reacts on either phase sees it once.
	/// </summary>
	static void Tap(float x, float y)
	{
		EngineHost.Touch(EngineHost.Finger(x, y, TouchPhase.Began));
		EngineHost.Step();
		EngineHost.Touch(EngineHost.Finger(x, y, TouchPhase.Ended));
		EngineHost.Step();
	}

	/// <summary>
	/// The leading slash makes Find look only at root objects; tests compare the returned reference
	/// with Same or NotSame to tell whether the object was replaced.
	/// </summary>
	static share_data Held() { return GameObject.Find("/share_data_object").GetComponent<share_data>(); }

	static int Shown(string stage, string item)
	{
		// Counts spawned copies by the clone name Unity gives instantiated objects, the item name
		// followed by (Clone); GetComponentsInChildren also includes the stage object itself.
		return GameObject.Find(stage).GetComponentsInChildren(typeof(Transform)).Count(t => t.name == item + "(Clone)");
	}

	[Fact]
	public void the_logo_fades_in_and_out_for_each_logo_then_loads_title_with_the_ad_hidden()
	{
		Boot("logo");
		h fade = StageBuilder.Find<h>("logo");
		// After 2 seconds the alpha is expected partway, between 0.5 and 0.7; 10 seconds later the
		// second fade-out texture shows while logo is still loaded, and 2 more seconds bring the
		// title.
		EngineHost.Run(2);
		Assert.InRange(fade.renderer.material.color.a, 0.5f, 0.7f);
		EngineHost.Run(10);
		Assert.Same(fade.fadeOutTexture[1], fade.renderer.material.mainTexture);
		Assert.Equal("logo", Application.loadedLevelName);
		EngineHost.Run(2);
		Assert.Equal("title", Application.loadedLevelName);
		Assert.Contains("onAdHide", EngineHost.AndroidCalls);
	}

	[Fact]
	public void continue_runs_the_exit_animation_then_loads_loading_scene_holding_stage_select_and_escape_quits()
	{
		Boot("title");
		// A touch held for 50 frames before release must not start continue, so the title is still
		// loaded afterwards.
		EngineHost.Touch(EngineHost.Finger(110, 100, TouchPhase.Began));
		for (int i = 0; i < 50; i++) { EngineHost.Step(); EngineHost.Touch(EngineHost.Finger(110, 100, TouchPhase.Stationary)); }
		EngineHost.Touch(EngineHost.Finger(110, 100, TouchPhase.Ended));
		EngineHost.Run(3);
		Assert.Equal("title", Application.loadedLevelName);

		Boot("title");
		// A quick tap starts the exit animation; a second tap half a second later loads nothing
		// early, and stage_select arrives only after 2 more seconds, with the loading target set
		// to stage_select.
		Tap(110, 100);
		EngineHost.Run(0.5f);
		Tap(125, 100);
		EngineHost.Run(0.5f);
		Assert.Equal("title", Application.loadedLevelName);
		EngineHost.Run(2);
		Assert.Equal("stage_select", Application.loadedLevelName);
		Assert.Equal("stage_select", Held().getLoadingScene());

		Boot("title");
		// One step with no key shows that quit is not triggered on its own before Escape is
		// pressed.
		EngineHost.Step();
		Assert.False(EngineHost.QuitCalled);
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Step();
		Assert.True(EngineHost.QuitCalled);
	}

	[Fact]
	public void new_game_over_a_save_warns_cancel_reloads_title_ok_resets_the_progress_and_goes_on()
	{
		Boot("title");
		Held().openStage("Stage_2", 1, 1500);
		Boot("title");
		Tap(110, 200);
		Assert.NotNull(GameObject.Find("warning_background"));
		Assert.Equal(0f, Time.timeScale);
		share_data before = Held();
		// The tap at (400,100) cancels: the title reloads, share_data is replaced, and the saved
		// best is still 1500.
		Tap(400, 100);
		Assert.NotSame(before, Held());
		Assert.Equal(1500, Held().getStageInformationBestPoint(0));
		EngineHost.Step();
		Assert.Null(GameObject.Find("warning_background"));
		// The tap at (300,100) confirms; the Boot after it shows the reset reached the save, with
		// a best of 0 and index 1 closed again.
		Tap(110, 200);
		Tap(300, 100);
		EngineHost.Run(3);
		Assert.Equal("stage_select", Application.loadedLevelName);
		Assert.Equal("stage_select", Held().getLoadingScene());
		Assert.Empty(EngineHost.Errors);
		Boot("title");
		Assert.Equal(0, Held().getStageInformationBestPoint(0));
		Assert.False(Held().getMenuButtonInfomatiom().open[1]);
	}

	[Fact]
	public void the_title_button_opens_the_credits_and_a_touch_there_goes_to_title()
	{
		Boot("title");
		Tap(110, 300);
		// The scene name is spelled creadits, and the assertion must match it exactly.
		Assert.Equal("creadits", Application.loadedLevelName);
		Tap(10, 10);
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void loading_shows_the_korean_screen_and_tip_on_a_korean_system_and_loads_the_scene_held()
	{
		Boot("loading_scene");
		// The language is set after Boot but before the first step, so the loading scene already
		// reads Korean on its first frame.
		EngineHost.SetLanguage(SystemLanguage.Korean);
		Held().setLoadingScene("Stage_3");
		loading screen = StageBuilder.Find<loading>("loading");
		loding_text tip = StageBuilder.Find<loding_text>("tip");
		// The renderers are taken before stepping so their materials can be compared afterwards
		// with the Korean assets.
		Renderer shown = screen.renderer, tip_shown = tip.renderer;
		EngineHost.Step();
		Assert.Same(screen.ko_loding, shown.sharedMaterial);
		Assert.Contains(tip_shown.sharedMaterial, tip.ko_material);
		Assert.Contains("onAdShow", EngineHost.AndroidCalls);
		Assert.Equal("Stage_3", Application.loadedLevelName);
	}

	[Fact]
	public void touching_the_centred_open_stage_then_play_loads_it_through_loading_scene_and_back_loads_title()
	{
		Boot("stage_select");
		EngineHost.Step();
		Assert.Null(GameObject.Find("/play"));
		// (-130,-80) is where the centred stage card sits; touching it shows the root play object,
		// and (400,-300) presses play.
		Tap(-130, -80);
		Assert.NotNull(GameObject.Find("/play"));
		Tap(400, -300);
		Assert.Equal("loading_scene", Application.loadedLevelName);
		Assert.Equal("Stage_1", Held().getLoadingScene());
		Boot("stage_select");
		scroll_select_stage list = StageBuilder.Find<scroll_select_stage>("scroll_view");
		// A left stroke moves the scroll position from 0 to 1, and a right stroke moves it back to
		// 0.
		EngineHost.Stroke(Program.Stroke("left"));
		Assert.Equal(1, list.GetScrollPosition());
		EngineHost.Stroke(Program.Stroke("right"));
		Assert.Equal(0, list.GetScrollPosition());
		share_data before = Held();
		Tap(-500, 200);
		Assert.Equal("title", Application.loadedLevelName);
		Assert.NotSame(before, Held());
		Boot("stage_select");
		// 100 frames a second, as in the pause test, makes Escape land on a frame that runs no
		// physics step.
		EngineHost.FrameTime(0.01f);
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Step();
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void a_new_best_survives_a_restart_stage_select_shows_its_stars_the_next_stage_open_and_a_closed_one_locked()
	{
		Boot("title");
		Held().openStage("Stage_2", 1, 1500);
		Boot("stage_select");
		// With 1500 on Stage_1 it shows three stars; Stage_2, just opened, shows no stars and no
		// lock, and Stage_3 stays locked.
		Assert.Equal(3, Shown("Stage_1", "star"));
		Assert.Equal(0, Shown("Stage_2", "star"));
		Assert.Equal(0, Shown("Stage_2", "lock_texture"));
		Assert.Equal(1, Shown("Stage_3", "lock_texture"));
		// The kiyok stroke moves the list one card, so the same centre tap and play then load
		// Stage_2.
		EngineHost.Stroke(Program.Stroke("kiyok"));
		EngineHost.Run(1);
		Tap(-130, -80);
		Tap(400, -300);
		Assert.Equal("Stage_2", Held().getLoadingScene());
	}

	// the save's rules: a first run has no save and only Stage_1 open; a best on the last stage is kept and opens nothing past it
	[Fact]
	public void a_first_run_opens_only_Stage_1_and_a_best_on_Stage_20_is_kept()
	{
		Boot("title");
		Assert.False(Held().getFirstStartCheck());
		// Select turns each open flag into its index or -1, and Where keeps the open indices; on a
		// first run that leaves only 0.
		Assert.Equal(new[] { 0 }, Held().getMenuButtonInfomatiom().open.Select((open, i) => open ? i : -1).Where(i => i >= 0));
		// Stage number 20 stores its best of 4000 at index 19, and the open array stays at 20
		// entries, so nothing past the last stage is added.
		Held().openStage("ending_scene", 20, 4000);
		Boot("title");
		Assert.True(Held().getFirstStartCheck());
		Assert.Equal(4000, Held().getStageInformationBestPoint(19));
		Assert.Equal(20, Held().getMenuButtonInfomatiom().open.Length);
		Assert.Empty(EngineHost.Errors);
	}
}
