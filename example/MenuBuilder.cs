// The host's part for the scenes around the stages (logo, title, creadits, loading_scene, stage_select,
// ending_scene): the objects each scene holds, from the game's own classes, with the names the scripts look up
// and the values an inspector would set. The camera sits at the origin, so a screen point is the world point.
using UnityEngine;

public static class MenuBuilder
{
	// logo: each logo fades in and out, then title; the ad is hidden
	public static void Logo()
	{
		Fade("logo", false, 2);
		StageBuilder.Add<logo_ad>(StageBuilder.Obj("ad", null, 0, 0));
	}

	// ending_scene: the ending fades in and out, then the credits
	public static void Ending() { Fade("ending", true, 1); }

	static void Fade(string name, bool end, int pictures)
	{
		Texture2D[] textures = new Texture2D[pictures];
		for (int i = 0; i < pictures; i++) textures[i] = new Texture2D(256, 256);
		StageBuilder.Add<h>(StageBuilder.Sprite(name, null, 0, 0), f => { f.fadeOutTexture = textures; f.end_check = end; });
	}

	// creadits: a touch goes on
	public static void Credits() { StageBuilder.Add<creadit_touch>(StageBuilder.Obj("credits", null, 0, 0)); }

	// loading_scene: the loading picture and a tip, each in English and Korean
	public static void Loading()
	{
		GameObject tip = StageBuilder.Sprite("tip", null, 0, -100);
		StageBuilder.Add<loding_text>(tip, t => { t.top_material = new[] { Art(256, 32), Art(256, 32), Art(256, 32) }; t.ko_material = new[] { Art(300, 40), Art(300, 40), Art(300, 40) }; });
		GameObject screen = StageBuilder.Sprite("loading", null, 0, 0);
		screen.renderer.material = Art(512, 128);
		StageBuilder.Add<loading>(screen, l => { l.ko_loding = Art(512, 128); l.tip_object = tip; });
	}

	static Material Art(int width, int height)
	{
		Material material = new Material();
		material.mainTexture = new Texture2D(width, height);
		return material;
	}

	static GameObject Screen()
	{
		GameObject camera = StageBuilder.Obj("Main Camera", null, 0, 0);
		camera.transform.localPosition = new Vector3(0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		GameObject sound = StageBuilder.Obj("sound_manager", null, 0, 0);
		sound.AddComponent<AudioSource>();
		StageBuilder.Add<sound_action>(sound);
		return sound;
	}

	static GameObject Button(string name, GameObject parent, float x, float y, float width, float height)
	{
		GameObject go = StageBuilder.Sprite(name, parent, x, y);
		StageBuilder.Box(go, width, height, true);
		return go;
	}

	// title: Continue (two-tap main_select) at (110,100), New game (one-tap play_action) at (110,200),
	// credits at (110,300); the warning's OK at (300,100), Cancel at (400,100)
	public static void Title()
	{
		StageBuilder.Share();
		GameObject sound = Screen();
		GameObject actions = StageBuilder.Obj("action_manager", null, 0, 0);
		GameObject warning = StageBuilder.Sprite("warning_background", null, 350, 150);
		StageBuilder.Add<new_start_warning>(warning);
		foreach (bool ok in new[] { true, false })
			StageBuilder.Add<warning_button>(Button(ok ? "ok" : "cancel", warning, ok ? -50 : 50, -50, 60, 30), w => w.cansle_or_ok = ok);
		GameObject go_on = Button("continue", null, 110, 100, 80, 40);
		StageBuilder.Add<main_select>(go_on, m => { m.move_speed = -100; m.move_max_position_x = 20; m.action_manager = actions; m.sound_manager = sound; });
		StageBuilder.Add<main_first_action>(go_on, m => { m.move_speed = 400; m.move_max_position_x = 200; m.move_vector_left = true; m.action_manager = actions; });
		GameObject fresh = Button("new_game", null, 110, 200, 80, 40);
		fresh.AddComponent<uv_animation>();
		StageBuilder.Add<play_action>(fresh);
		StageBuilder.Add<title_creadit_move>(Button("creadit", null, 110, 300, 80, 40));
		GameObject fade = StageBuilder.Sprite("select_fade", null, 0, 0);
		StageBuilder.Add<main_second_action>(fade, f => { f.select_fadein = true; f.fadeSpeed = 1; f.action_manager = actions; });
		GameObject logo = StageBuilder.Sprite("title_logo", null, 0, 200);
		StageBuilder.Add<object_hide>(logo, o => { o.time = 1; o.message_object = actions; });
		GameObject runner = StageBuilder.Sprite("title_character", null, -200, -100);
		StageBuilder.Add<uv_animation>(runner, a => { a.frameprocess_per_second = 8; a.MAX_FRAME_COUNT = a.xCount = 12; a.yCount = a.ani_index_x = a.ani_index_y = 1; a.isLoop = true; });
		StageBuilder.Add<main_character_action>(runner, r => r.move_speed = 100);
		StageBuilder.Add<titile_character>(runner, t => t.sound_manager = sound);
		GameObject background = StageBuilder.Sprite("background", null, 0, 0);
		background.AddComponent<object_hide>();
		StageBuilder.Add<main_action_manager>(actions, m => { m.first_oder_objects = new[] { go_on }; m.second_oder_objects = new[] { fade, logo, runner, background }; });
	}

	// stage_select over the save: Stage_1 centred at (-130,-80), each next one 240 left of it (a drag left that stops,
	// `kiyok`, brings the next to the centre); play at (400,-300), back at (-500,200)
	public static void StageSelect()
	{
		GameObject sound = Screen();
		StageBuilder.Add<scroll_select_stage>(StageBuilder.Sprite("scroll_view", null, 0, 0));
		GameObject[] stars = { StageBuilder.Prefab("star"), StageBuilder.Prefab("half_star"), StageBuilder.Prefab("star_slot") };
		for (int n = 20; n >= 1; n--)   // FindGameObjectsWithTag gives them last first, as scroll_select_stage expects
		{
			GameObject stage = Button("Stage_" + n, null, 0, 0, 200, 200);
			stage.tag = "scene_item";
			StageBuilder.Add<button_create>(stage);
			StageBuilder.Add<rank_select>(stage, r => r.rank_texture_object = stars);
		}
		Button("play", null, 400, -300, 100, 50);
		StageBuilder.Add<back_button>(Button("back", null, -500, 200, 100, 50), b => b.sound_manager = sound);
		StageBuilder.Add<select_check>(StageBuilder.Obj("select", null, 0, 0));
	}
}
