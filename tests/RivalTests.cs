using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// the rival, the table hurdle and the final chase on Stage_4 (table, ice, obstacle, wall, up_floor, run)
public class RivalTests
{
	static enemyActionManager Rival() { return StageBuilder.Find<enemyActionManager>("enemy_character"); }
	static float RivalX() { return GameObject.Find("enemy_character").transform.position.x; }

	// the rival rolls each hurdle by its chance (0 here); near the runner (enemy_success_rend) it is helped to 1 and
	// clears each one, else it fails each one; each reaction plays with its speed changes. The table's rival points are
	// taken by enemy_hurdle_type3_*. The distance shows the gap, with the rival's swinging marker.
	[Theory]
	[InlineData(3000f, "type6_before_success: 370|type6_after_success: 370 400|type1_jump: 370 374|type2_jump_success: 400 377 370|type5_jump_success: 400 0 440|type3_jump_success: 400 0 370|type3_run: 370|type4_jump: 400")]
	[InlineData(0f, "type6_before_cancel: 370 300|type6_after_cancel: 370 400|type1_jump_cancel: 400 0 370|type2_jump_cancel: 400 7 410 0|type5_jump_fail: 400 220 0 378|type3_jump_cancel: 400 0 8 370|type3_run: 370|type4_fail_jump: 400 0 370")]
	public void the_rival_rolls_each_hurdle_reacts_and_its_distance_shows(float help, string reactions)
	{
		StageBuilder.Build("Stage_4", StageTests.Data(), false);
		// With the chance at 0, only the help decides whether the rival clears a hurdle.
		StageBuilder.Find<enemy_gesture>("enemy_character").success_probability = 0;
		// A help distance of 3000 keeps the rival always in reach and helped, while 0 never helps
		// it.
		StageBuilder.Find<enemy_success_rend>("enemy_character").only_success_distance = help;
		// The table's own rival points are swapped for enemy_hurdle_type3_* so that those classes
		// take the table's rival points.
		foreach (string point in new[] { "enemy_success", "enemy_fail" })
		{
			GameObject go = GameObject.Find("/hurdle/table/" + point);
			UnityEngine.Object.DestroyImmediate(go.GetComponent(point == "enemy_success" ? typeof(main_enemy_success) : typeof(main_enemy_failed)));
			go.AddComponent(point == "enemy_success" ? typeof(enemy_hurdle_type3_success) : typeof(enemy_hurdle_type3_fail));
		}
		EngineHost.Run(0.5f);
		// After 0.5 s the gap reads 8 and the rival's marker is turned off centre.
		Assert.Equal(8, StageBuilder.Find<NumberManager>("/UI/distance_number").number);
		Assert.NotEqual(0f, GameObject.Find("/UI/distance_enemy/arrow").transform.localRotation.z);
		List<string> seen = new List<string>();
		Assert.True(StageTests.RunUntil(() =>
		{
			// Each animation other than run is recorded once, with each speed appended when it
			// changes, e.g. "type2_jump_cancel: 400 7 410 0".
			string name = Rival().getCurrentAnimation().name, speed = " " + StageBuilder.Find<enemy_move>("enemy_character").enemy_speed;
			if (name != "run" && (seen.Count == 0 || !seen[seen.Count - 1].StartsWith(name + ":"))) seen.Add(name + ":");
			if (name != "run" && !seen[seen.Count - 1].EndsWith(speed)) seen[seen.Count - 1] += speed;
			// Past -13400 every hurdle of the list lies behind the rival.
			return RivalX() < -13400;
		}, 60));
		Assert.Equal(reactions, string.Join("|", seen));
		Assert.Empty(EngineHost.Errors);
	}

	static bool Spawned(string effect) { return Array.Exists(EngineHost.Objects(), o => o.name == effect + "(Clone)"); }

	// the first row drawn, the runner flips the table (type6_before_success) and time slows for the second row;
	// drawn in time: its points and the success branch, too late: the fail branch; time returns to normal. The rival
	// (chance 0.5, no help) took one branch of its own, once.
	[Theory]
	[InlineData(true, "type6_after_success", 700, "bulletTime_after_effect")]
	[InlineData(false, "type6_after_cancel", 200, "bulletTime_after_fail_effect")]
	public void the_table_slows_time_for_its_second_row_and_each_takes_its_branch(bool draw, string branch, int points, string effect)
	{
		StageBuilder.Build("Stage_4", StageTests.Data(), false);
		// With chance 0.5 and no help, either branch may be taken; the check below asks only that
		// exactly one was.
		StageBuilder.Find<enemy_gesture>("enemy_character").success_probability = 0.5f;
		StageBuilder.Find<enemy_success_rend>("enemy_character").only_success_distance = 0;
		Assert.True(StageTests.RunUntil(() => StageTests.ShownGesture() != null, 10));
		while (StageTests.ShownGesture() != null) EngineHost.Stroke(Program.Stroke(StageTests.ShownGesture()));
		Assert.True(StageTests.RunUntil(() => StageTests.Runner().getCurrentAnimation().name == "type6_before_success", 10));
		Assert.NotNull(StageTests.ShownGesture());
		// Time is slowed to an eighth for the second row.
		Assert.Equal(0.125f, Time.timeScale);
		// each gesture of the row has its own time: the second one drawn near the end of its time, after the first's
		if (draw) { EngineHost.Stroke(Program.Stroke(StageTests.ShownGesture())); EngineHost.Run(3.8f); }
		while (draw && StageTests.ShownGesture() != null) EngineHost.Stroke(Program.Stroke(StageTests.ShownGesture()));
		Assert.True(StageTests.RunUntil(() => StageTests.Runner().getCurrentAnimation().name == branch, 10));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(points, StageTests.Points());
		Assert.True(Spawned("bulletTime_before_effect"));
		EngineHost.Run(0.5f);
		Assert.True(Spawned(effect));
		// Exactly one of the rival's two table branches exists.
		Assert.NotEqual(GameObject.Find("/hurdle/table/enemy_after_success") != null, GameObject.Find("/hurdle/table/enemy_after_fail") != null);
		Assert.Empty(EngineHost.Errors);
	}

	// the last gesture on screen: the final chase's recognisers stand at the top of the scene
	static string LastGesture()
	{
		// Only root objects count, and only an enabled recogniser whose type is listed in
		// StageBuilder.Gestures.
		foreach (GameObject g in EngineHost.Objects())
			foreach (Component c in g.GetComponentsInChildren(typeof(MonoBehaviour)))
				if (g.transform.parent == null && ((MonoBehaviour)c).enabled && Array.IndexOf(StageBuilder.Gestures, c.GetType().Name) >= 0) return c.GetType().Name;
		return null;
	}

	static bool Both(string animation) { return StageTests.Runner().getCurrentAnimation().name == animation && Rival().getCurrentAnimation().name == animation; }

	// the rows left to run out, the rival stays ahead of the runner all the way and reaching `run` is game over
	[Fact]
	public void rows_left_to_run_out_the_rival_stays_ahead_and_reaching_run_ends_the_game()
	{
		StageBuilder.Build("Stage_4", StageTests.Data(), false);
		EngineHost.Step();
		// The wait ends either if the rival falls behind the runner or at game over; the next line
		// requires that it was the game over.
		Assert.True(StageTests.RunUntil(() => RivalX() > GameObject.Find("character").transform.position.x || GameObject.Find("/UI/end_panel") != null, 50));
		Assert.True(RivalX() < GameObject.Find("character").transform.position.x);
		Assert.True(RivalX() < -14900);
		Assert.Empty(EngineHost.Errors);
	}

	// every row drawn, the runner catches the rival before `run` (Stage_4's rival starts nearer and runs slower): the
	// race stops in slowed time and the last gestures show. The first round left to run out fails and the rival runs off;
	// it may not pass `run`: game over. Else the first round drawn gives its points and the last round drawn the last success.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void the_final_chase_plays_its_rounds_or_the_rival_escapes(bool escape)
	{
		StageBuilder.Build("Stage_4", StageTests.Data(), false);
		Assert.True(StageTests.RunUntil(() =>
		{
			while (StageTests.ShownGesture() != null) EngineHost.Stroke(Program.Stroke(StageTests.ShownGesture()));
			// Every row is drawn until both runners reach state 32, the final chase.
			return StageTests.Runner().getState() == 32;
		}, 50));
		Assert.Equal(32, Rival().getState());
		// The chase stands still in 0.6 time, with both speeds at 0 and no pause button.
		Assert.Equal(0.6f, Time.timeScale);
		Assert.Equal(0f, StageBuilder.Find<char_move>("CharacterManager").getCharacterCurrentSpeed());
		Assert.Equal(0f, StageBuilder.Find<enemy_move>("enemy_character").enemy_speed);
		Assert.Null(GameObject.Find("/pause/pause_button"));
		Assert.NotNull(LastGesture());
		int points = StageTests.Points();
		if (escape)
		{
			Assert.True(StageTests.RunUntil(() => Both("last_action_fail"), 10));
			Assert.Equal(1f, Time.timeScale);
			Assert.True(StageTests.RunUntil(() => GameObject.Find("/UI/end_panel") != null, 20));
			Assert.True(RivalX() < -14900);
			Assert.Equal(0f, StageBuilder.Find<enemy_move>("enemy_character").enemy_speed);
			Assert.Equal(0, StageTests.Runner().getAnimationSpeed());
			Assert.Empty(EngineHost.Errors);
			return;
		}
		EngineHost.Stroke(Program.Stroke(LastGesture()));
		EngineHost.Stroke(Program.Stroke(LastGesture()));
		// Two gestures drawn give the first round's points, between 450 and 500.
		Assert.InRange(StageTests.Points() - points, 450, 500);
		Assert.True(StageTests.RunUntil(() => Both("last_action_mid"), 1));
		while (LastGesture() != null) EngineHost.Stroke(Program.Stroke(LastGesture()));
		// All the chase's gestures drawn give between 1350 and 1500 in total.
		Assert.InRange(StageTests.Points() - points, 1350, 1500);
		Assert.True(StageTests.RunUntil(() => Both("last_action_success") && Rival().getState() == 30, 10));
		Assert.Empty(EngineHost.Errors);
	}
}
