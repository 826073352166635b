/*
 * Plays Stage_1 through touches and strokes and holds helpers that the other stage tests share.
 * Each test builds the stage over a fresh data folder, waits with RunUntil, and draws whatever
 * ShownGesture reports with Program.Stroke. Runner and Points read the runner's animation and
 * state and its total points. The tests check where the hurdles stand and the score still ahead,
 * the scrolling, each hurdle's reaction and points, and the countdown that ends the game.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// the stage as the example builds it (Stage_1), played through touches
public class StageTests
{
	public static string Data()
	{
		// Each call makes a new GUID-named folder under the temp path, so no test reads another
		// test's save; nothing here deletes it.
		string path = Path.Combine(Path.GetTempPath(), "runner-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	public static bool RunUntil(Func<bool> condition, float seconds)
	{
		// Each loop counts as 0.02 seconds, so 5 seconds means 250 checks with a step after each;
		// the condition is checked once more after the last step, so a change made by that step
		// still counts.
		for (int i = 0; i < seconds / 0.02f; i++)
		{
			if (condition()) return true;
			EngineHost.Step();
		}
		return condition();
	}

	// the recognisers of the gesture row now on screen, current first
	public static string ShownGesture()
	{
		// The row object itself is skipped, and the first enabled recogniser below it, in
		// hierarchy order, is the one to draw next.
		GameObject row = GameObject.Find("/UI/gesture_array");
		foreach (Component c in row.GetComponentsInChildren(typeof(MonoBehaviour)))
			if (c.gameObject != row && ((MonoBehaviour)c).enabled) return c.GetType().Name;
		return null;
	}

	public static CharacterActionManager Runner() { return StageBuilder.Find<CharacterActionManager>("character"); }
	public static int Points() { return StageBuilder.Find<point>("character").getTotalPoint(); }
	static float X(string path) { return GameObject.Find(path).transform.position.x; }

	[Fact]
	public void hurdles_stand_where_the_list_puts_them_and_count_the_points_not_passed()
	{
		StageBuilder.Build("Stage_1", Data(), false);
		hurdle_stage_setting course = StageBuilder.Find<hurdle_stage_setting>("/hurdle");
		// Ice, obstacle, wall and up-floor stand 2000 apart starting at -2000, with the runner
		// moving toward negative x.
		Assert.Equal(new[] { -2000f, -4000f, -6000f, -8000f }, new[] { X("/hurdle/ice"), X("/hurdle/obstacle"), X("/hurdle/wall"), X("/hurdle/up_floor") });
		Assert.Equal(300f, GameObject.Find("/hurdle/wall/gesture_start").GetComponent<GestureAllocator>().base_controls_point[0]);
		// Score still ahead: 1000 at the start, 900 once the ice row shows (its 100 is passed),
		// then 700 after the obstacle's 200.
		Assert.Equal(1000, course.PlussScore());
		Assert.True(RunUntil(() => ShownGesture() != null, 5));
		Assert.Equal(900, course.PlussScore());
		Assert.True(RunUntil(() => course.PlussScore() == 700, 15));
	}

	[Fact]
	public void the_runner_runs_the_backgrounds_scroll_and_a_reaction_returns_to_the_run()
	{
		StageBuilder.Build("Stage_1", Data(), false);
		Material sky = GameObject.Find("sky").renderer.material;
		EngineHost.Run(0.2f);
		float x = X("character"), layer = X("background_layer1");
		EngineHost.Run(0.2f);
		// In 0.2 seconds the runner moves -80, at a speed of -400, and layer 1 moves 0.9 of that,
		// -72; the last argument is the decimal precision.
		Assert.Equal(-400 * 0.2f, X("character") - x, 1);
		Assert.Equal(-400 * 0.9f * 0.2f, X("background_layer1") - layer, 1);
		Assert.True(sky.GetTextureOffset("_MainTex").x > 0);
		Assert.Equal("run", Runner().getCurrentAnimation().name);
		Assert.True(RunUntil(() => ShownGesture() != null, 5));
		while (ShownGesture() != null) EngineHost.Stroke(Program.Stroke(ShownGesture()));
		// After the whole row is drawn the state leaves 0 for type1_jump and returns to 0, and to
		// run, within 5 seconds.
		Assert.True(RunUntil(() => Runner().getState() != 0, 10));
		Assert.Equal("type1_jump", Runner().getCurrentAnimation().name);
		Assert.True(RunUntil(() => Runner().getState() == 0, 5));
		Assert.Equal("run", Runner().getCurrentAnimation().name);
	}

	// each gesture hurdle in turn (ice, obstacle, wall, up-floor): drawn in time, or left to run out
	[Theory]
	[InlineData(true, new[] { "type1_jump", "type2_jump_success", "type5_jump_success", "type3_jump_success" }, new[] { 100, 300, 600, 1000 })]
	[InlineData(false, new[] { "type1_jump_cancel", "type2_jump_cancel", "type5_jump_fail", "type3_jump_cancel" }, new[] { 0, 0, 0, 0 })]
	public void gesture_hurdles_give_points_and_the_success_reaction_or_the_fail_reaction(bool draw, string[] reactions, int[] points)
	{
		StageBuilder.Build("Stage_1", Data(), false);
		for (int i = 0; i < 4; i++)
		{
			Assert.True(RunUntil(() => ShownGesture() != null, 15), "row " + i);
			Assert.Equal(200f, GameObject.Find("/UI/time_bar").transform.position.y);
			while (draw && ShownGesture() != null)
			{
				EngineHost.Stroke(Program.Stroke(ShownGesture()));
				Assert.NotNull(GameObject.Find("gesture_effect(Clone)"));
			}
			Assert.True(RunUntil(() => Runner().getCurrentAnimation().name == reactions[i], 10), reactions[i]);
			// Points add up to 100, 300, 600 and 1000, which is 100, 200, 300 and 400 for the four
			// hurdles; a missed row leaves the total at 0.
			Assert.Equal(points[i], Points());
		}
		// the up-floor success stands the runner still and gives its speed back at its frame 32, before the reaction ends
		char_move run = StageBuilder.Find<char_move>("CharacterManager");
		// When draw is false the && chain is skipped; when it is true the speed must fall to 0 and
		// come back while the reaction is still up-floor's.
		Assert.True(!draw || RunUntil(() => run.getCharacterCurrentSpeed() == 0, 5) && RunUntil(() => run.getCharacterCurrentSpeed() > 0, 5) && Runner().getCurrentAnimation().name == reactions[3]);
	}

	[Fact]
	public void the_countdown_starts_when_the_item_box_has_shown_and_at_zero_the_game_is_over()
	{
		StageBuilder.Build("Stage_1", Data(), false);
		total_play_time_script clock = StageBuilder.Find<total_play_time_script>("/UI/time_manager");
		// With a 4 second countdown the clock holds at 4 for 1.5 seconds, before the pause button
		// shows, then runs, and it ends at 0 with the end panel shown.
		clock.total_play_time = 4;
		EngineHost.Run(1.5f);
		Assert.Equal(4f, clock.returnTime());
		Assert.Null(GameObject.Find("/pause/pause_button"));
		EngineHost.Run(1f);
		Assert.InRange(clock.returnTime(), 3f, 3.9f);
		Assert.NotNull(GameObject.Find("/pause/pause_button"));
		Assert.Null(GameObject.Find("/UI/end_panel"));
		EngineHost.Run(4f);
		Assert.Equal(0f, clock.returnTime());
		Assert.NotNull(GameObject.Find("/UI/end_panel"));
	}
}
