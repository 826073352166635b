using System;
using UnityEngine;
using Xunit;

// Items on Stage_3 (an ice hurdle, then an item hurdle): items picked up by their gesture row, the inventory, the effects
public class ItemTests
{
	/// <summary>
	/// The race runs toward negative x, so a smaller x is further along.
	/// </summary>
	static float X(string path) { return GameObject.Find(path).transform.position.x; }
	static select_item Inventory() { return StageBuilder.Find<select_item>("/UI/item_inventory_select"); }
	static item_running_time Effect() { return StageBuilder.Find<item_running_time>("/UI/item_effect"); }

	// a touch on the inventory once it can open (the runner running, no gesture row, no item at work); it opens and,
	// when it has closed again, the item held is used
	static void OpenInventory()
	{
		gesture_manager rows = StageBuilder.Find<gesture_manager>("/UI/gesture_manager");
		// The inventory opens only while the runner is in state 0, no gesture row is up and no
		// item is at work; the wait can take up to 15 s.
		Assert.True(StageTests.RunUntil(() => StageTests.Runner().getState() == 0 && !rows.gestureActivity() && !Effect().ItemUseJudgment(), 15));
		EngineHost.Step();
		// The touch at (350, -200) is where the inventory is touched; it opens on the next frame.
		EngineHost.Touch(EngineHost.Finger(350, -200, TouchPhase.Began));
		EngineHost.Step();
		Assert.True(Inventory().getState());
	}

	[Fact]
	public void an_item_picked_up_by_its_gesture_row_is_used_from_the_inventory()
	{
		StageBuilder.Build("Stage_3", StageTests.Data(), false);
		Assert.NotNull(GameObject.Find("/hurdle/item/item/item_1(Clone)")); // item_random's pick: the rival stops
		// The ice hurdle's row comes first, so this waits for a row shown once the runner is past
		// -4000: the item hurdle's row.
		Assert.True(StageTests.RunUntil(() => StageTests.ShownGesture() != null && X("character") < -4000, 20));
		while (StageTests.ShownGesture() != null) EngineHost.Stroke(Program.Stroke(StageTests.ShownGesture()));
		Assert.True(StageTests.RunUntil(() => StageTests.Runner().getCurrentAnimation().name == "type2_jump_success", 5));
		// Picking up item 1 puts its image, item_images_text[1], on the effect slot.
		Assert.Same(StageBuilder.Find<item_inventory_texture>("texture").item_images_text[1], GameObject.Find("/UI/item_effect").renderer.material);
		Assert.True(StageTests.RunUntil(() => GameObject.Find("/hurdle/item/item/item_1(Clone)") == null, 3));
		Assert.False(Effect().ItemUseJudgment());

		OpenInventory();
		float x = X("character"), rival = X("enemy_character");
		// While the inventory is open neither runner moves: 1 s passes with both x unchanged.
		EngineHost.Run(1f);
		Assert.Equal(x, X("character"));
		Assert.Equal(rival, X("enemy_character"));
		Assert.True(StageTests.RunUntil(() => !Inventory().getState(), 2));
		Assert.True(Effect().ItemUseJudgment());
		x = X("character");
		EngineHost.Run(1f);
		// With item 1 at work the runner goes on at 400 a second while the rival stays where it
		// is.
		Assert.Equal(-400f, X("character") - x, 0);
		Assert.Equal(rival, X("enemy_character"));
		Assert.True(StageTests.RunUntil(() => !Effect().ItemUseJudgment(), 3));
		EngineHost.Run(1f);
		// Once the item ends the rival runs again at 400 a second.
		Assert.Equal(-400f, X("enemy_character") - rival, 0);
		Assert.Empty(EngineHost.Errors);
	}

	// each item as its pick-up sets it (item_inventory_texture.settingItem), used from the inventory, for its 2 s
	[Fact]
	public void each_item_effect_runs_for_its_time_then_ends()
	{
		StageBuilder.Build("Stage_3", StageTests.Data(), false);
		item_inventory_texture inventory = StageBuilder.Find<item_inventory_texture>("texture");
		enemy_gesture rolls = StageBuilder.Find<enemy_gesture>("enemy_character");
		// the help to a near rival (enemy_success_rend) resets its chance every second: off, to see the item's own
		StageBuilder.Find<enemy_success_rend>("enemy_character").enabled = false;
		// and a longer lead, so that the runner does not catch the stopped rival (the final chase)
		GameObject.Find("enemy_character").transform.position = new Vector3(-4000, 0, 0);
		total_play_time_script clock = StageBuilder.Find<total_play_time_script>("/UI/time_manager");
		item_hurdle_success auto = StageBuilder.Find<item_hurdle_success>("character");
		// The distance a runner covers in 1 s; a negative value is forward.
		Func<string, float> moved = path => { float x = X(path); EngineHost.Run(1f); return X(path) - x; };

		// 6: the ice row shows and passes with no stroke drawn
		EngineHost.Step();
		inventory.settingItem(6);
		OpenInventory();
		Assert.True(StageTests.RunUntil(() => !Inventory().getState(), 3));
		Assert.True(auto.getItemState());
		Assert.True(StageTests.RunUntil(() => StageTests.ShownGesture() != null, 3));
		Assert.True(StageTests.RunUntil(() => StageTests.ShownGesture() == null, 2));
		Assert.True(StageTests.RunUntil(() => !Effect().ItemUseJudgment(), 3));
		Assert.False(auto.getItemState());
		Assert.True(StageTests.RunUntil(() => StageTests.Runner().getCurrentAnimation().name == "type1_jump", 5));
		// The ice hurdle passed by item 6 scores 100, as a drawn row would.
		Assert.Equal(100, StageTests.Points());

		// 0-5: what each changes while it runs, and that it is undone after its time
		foreach (int id in new[] { 0, 1, 2, 5, 3, 4 })
		{
			// Each item is opened only after the one before has ended, since the loop waits for
			// that below.
			float time = clock.returnTime();
			int points = StageTests.Points();
			inventory.settingItem(id);
			OpenInventory();
			Assert.True(StageTests.RunUntil(() => !Inventory().getState(), 3));
			switch (id)
			{
				case 0: Assert.Equal(0f, rolls.success_probability); break; // the rival's rolls can only fail
				case 1: Assert.Equal(0f, moved("enemy_character"), 0); break;
				// Item 2 halves the rival's 400 a second to 200.
				case 2: Assert.Equal(-200f, moved("enemy_character"), 0); break;
				// Item 5 raises the runner's 400 a second to 500.
				case 5: Assert.Equal(-500f, moved("character"), 0); break;
				// Item 3 moves the play clock on by 7 to 10 from its reading before the inventory
				// opened.
				case 3: Assert.InRange(clock.returnTime() - time, 7f, 10f); break;
				case 4: Assert.Equal(points + 500, StageTests.Points()); break;
			}
			// Each item ends within 2 s of the inventory closing.
			Assert.True(StageTests.RunUntil(() => !Effect().ItemUseJudgment(), 2), "item " + id);
			if (id == 0) Assert.Equal(0.5f, rolls.success_probability);
			// After item 1 or 2 the rival is back at 400 a second, as the runner is after item 5.
			if (id == 1 || id == 2) Assert.Equal(-400f, moved("enemy_character"), 0);
			if (id == 5) Assert.Equal(-400f, moved("character"), 0);
		}
		Assert.Empty(EngineHost.Errors);
	}
}
