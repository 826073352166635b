using System;
using UnityEngine;
using Xunit;

// J15 on Stage_3 (an ice hurdle, then an item hurdle): items picked up by their gesture row, the inventory, the effects
public class ItemTests
{
	static float X(string path) { return GameObject.Find(path).transform.position.x; }
	static select_item Inventory() { return StageBuilder.Find<select_item>("/UI/item_inventory_select"); }
	static item_running_time Effect() { return StageBuilder.Find<item_running_time>("/UI/item_effect"); }

	// a touch on the inventory once it can open (the runner running, no gesture row, no item at work); it opens and,
	// when it has closed again, the item held is used
	static void OpenInventory()
	{
		gesture_manager rows = StageBuilder.Find<gesture_manager>("/UI/gesture_manager");
		Assert.True(StageTests.RunUntil(() => StageTests.Runner().getState() == 0 && !rows.gestureActivity() && !Effect().ItemUseJudgment(), 15));
		EngineHost.Step();
		EngineHost.Touch(EngineHost.Finger(350, -200, TouchPhase.Began));
		EngineHost.Step();
		Assert.True(Inventory().getState());
	}

	[Fact]
	public void J15_an_item_picked_up_by_its_gesture_row_is_used_from_the_inventory()
	{
		StageBuilder.Build("Stage_3", StageTests.Data(), false);
		Assert.NotNull(GameObject.Find("/hurdle/item/item/item_1(Clone)")); // item_random's pick: the rival stops
		Assert.True(StageTests.RunUntil(() => StageTests.ShownGesture() != null && X("character") < -4000, 20));
		while (StageTests.ShownGesture() != null) EngineHost.Stroke(Program.Stroke(StageTests.ShownGesture()));
		Assert.True(StageTests.RunUntil(() => StageTests.Runner().getCurrentAnimation().name == "type2_jump_success", 5));
		Assert.Same(StageBuilder.Find<item_inventory_texture>("texture").item_images_text[1], GameObject.Find("/UI/item_effect").renderer.material);
		Assert.True(StageTests.RunUntil(() => GameObject.Find("/hurdle/item/item/item_1(Clone)") == null, 3));
		Assert.False(Effect().ItemUseJudgment());

		OpenInventory();
		float x = X("character"), rival = X("enemy_character");
		EngineHost.Run(1f);
		Assert.Equal(x, X("character"));
		Assert.Equal(rival, X("enemy_character"));
		Assert.True(StageTests.RunUntil(() => !Inventory().getState(), 2));
		Assert.True(Effect().ItemUseJudgment());
		x = X("character");
		EngineHost.Run(1f);
		Assert.Equal(-400f, X("character") - x, 0);
		Assert.Equal(rival, X("enemy_character"));
		Assert.True(StageTests.RunUntil(() => !Effect().ItemUseJudgment(), 3));
		EngineHost.Run(1f);
		Assert.Equal(-400f, X("enemy_character") - rival, 0);
		Assert.Empty(EngineHost.Errors);
	}
}
