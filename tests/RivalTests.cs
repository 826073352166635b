using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// the rival, the table hurdle and the final chase on Stage_4 (table, ice, obstacle, wall, up_floor)
public class RivalTests
{
	static enemyActionManager Rival() { return StageBuilder.Find<enemyActionManager>("enemy_character"); }
	static float RivalX() { return GameObject.Find("enemy_character").transform.position.x; }

	static bool Spawned(string effect) { return Array.Exists(EngineHost.Objects(), o => o.name == effect + "(Clone)"); }

	// J17: the first row drawn, the runner flips the table (type6_before_success) and time slows for the second row;
	// drawn in time: its points and the success branch, too late: the fail branch; time returns to normal. The rival
	// (chance 0.5, no help) took one branch of its own, once.
	[Theory]
	[InlineData(true, "type6_after_success", 700, "bulletTime_after_effect")]
	[InlineData(false, "type6_after_cancel", 200, "bulletTime_after_fail_effect")]
	public void J17_the_table_slows_time_for_its_second_row_and_each_takes_its_branch(bool draw, string branch, int points, string effect)
	{
		StageBuilder.Build("Stage_4", StageTests.Data(), false);
		StageBuilder.Find<enemy_gesture>("enemy_character").success_probability = 0.5f;
		StageBuilder.Find<enemy_success_rend>("enemy_character").only_success_distance = 0;
		Assert.True(StageTests.RunUntil(() => StageTests.ShownGesture() != null, 10));
		while (StageTests.ShownGesture() != null) EngineHost.Stroke(Program.Stroke(StageTests.ShownGesture()));
		Assert.True(StageTests.RunUntil(() => StageTests.Runner().getCurrentAnimation().name == "type6_before_success", 10));
		Assert.NotNull(StageTests.ShownGesture());
		Assert.Equal(0.125f, Time.timeScale);
		while (draw && StageTests.ShownGesture() != null) EngineHost.Stroke(Program.Stroke(StageTests.ShownGesture()));
		Assert.True(StageTests.RunUntil(() => StageTests.Runner().getCurrentAnimation().name == branch, 10));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(points, StageTests.Points());
		Assert.True(Spawned("bulletTime_before_effect"));
		EngineHost.Run(0.5f);
		Assert.True(Spawned(effect));
		Assert.NotEqual(GameObject.Find("/hurdle/table/enemy_after_success") != null, GameObject.Find("/hurdle/table/enemy_after_fail") != null);
		Assert.Empty(EngineHost.Errors);
	}
}
