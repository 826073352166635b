// The host's part for a stage: builds the objects a Unity scene (Stage_N) would hold, from the game's own
// classes, with the names the scripts look up and the values an inspector would set. Art is blank
// placeholders; prefabs are objects kept out of the scene (EngineHost.Prefab).
using System;
using System.Reflection;
using System.Xml;
using UnityEngine;

public static class StageBuilder
{
	/// <summary>
	/// each becomes a sheet under the runner and under the rival; only run loops
	/// </summary>
	public static readonly string[] Animations = {
		"run", "type1_jump", "type1_jump_cancel", "type2_jump_cancel", "type2_jump_success", "type3_jump_cancel",
		"type3_jump_success", "type3_run", "type4_fail_jump", "type4_jump", "type5_jump_fail", "type5_jump_success",
		"type6_after_cancel", "type6_after_success", "type6_before_cancel", "type6_before_success", "hold_line",
		"last_action_fail", "last_action_mid", "last_action_success" };

	/// <summary>
	/// these are also the input words and the recognisers' class names, loaded by name from
	/// Assembly-CSharp; Table picks recognisers by their index here
	/// </summary>
	public static readonly string[] Gestures = { "up", "down", "left", "right", "up_left", "up_right", "down_left", "down_right", "kiyok", "dekiyok" };

	// a new run of the engine started at a scene: the scene built, every Awake and OnEnable done; each level load
	// builds the scene loaded (a stage's talk as asked)
	public static void Build(string level, string dataPath, bool talk)
	{
		// the host is reset first, so nothing from an earlier run stays in the scene
		EngineHost.Reset();
		EngineHost.SetDataPath(dataPath);
		EngineHost.SetLevel(level);
		Share();
		Scene(level, talk);
		// this replaces any earlier handler; Program wraps it after Build returns
		EngineHost.LevelLoaded = name => Scene(name, talk);
		EngineHost.Play();
	}

	// the scene a level names, as Unity loads it from its scene file (intro has none here)
	static void Scene(string level, bool talk)
	{
		// a level with no case and no Stage_ prefix, as intro, loads an empty scene
		switch (level)
		{
			case "logo": MenuBuilder.Logo(); break;
			case "title": MenuBuilder.Title(); break;
			case "creadits": MenuBuilder.Credits(); break;
			case "loading_scene": MenuBuilder.Loading(); break;
			case "stage_select": MenuBuilder.StageSelect(); break;
			case "ending_scene": MenuBuilder.Ending(); break;
			default: if (level.StartsWith("Stage_")) Stage(level, talk); break;
		}
	}

	// kept across scenes: the save and the stage lists. The title holds it; a scene started by name has its own
	public static void Share()
	{
		// a later load keeps the existing object, so only the first scene of a run makes one
		if (GameObject.Find("/share_data_object") != null) return;
		GameObject share = Obj("share_data_object", null, 0, 0);
		Add<xml_read>(share);
		// the ranks rise 200 a step: entry i is 1000 + 200 × i, 20 entries from 1000 to 4800
		Add<share_data>(share, s => s.rank_point = new int[] { 1000, 1200, 1400, 1600, 1800, 2000, 2200, 2400, 2600, 2800, 3000, 3200, 3400, 3600, 3800, 4000, 4200, 4400, 4600, 4800 });
		Add<hurdleInformationScript>(share);
		Add<ending_check>(share);
	}

	public static GameObject Obj(string name, GameObject parent, float x, float y)
	{
		GameObject go = new GameObject(name);
		// the parent is set before the position, so x and y are local to it; with no parent they
		// are world coordinates
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	// a script or component with its inspector values; references left empty get blank placeholders
	public static T Add<T>(GameObject go, Action<T> inspector = null) where T : Component
	{
		T c = go.AddComponent<T>();
		// the inspector runs first, so only what it leaves null is filled; a field set to null
		// there still gets a placeholder, and one meant to stay empty must be cleared after Add
		// returns. Value-type fields are never null and stay as set
		if (inspector != null) inspector(c);
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(c) != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(c, Prefab(f.Name));
			else if (f.FieldType == typeof(Material)) f.SetValue(c, new Material());
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name));
		}
		return c;
	}

	public static BoxCollider Box(GameObject go, float w, float h, bool trigger)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(w, h, 100f);
		box.isTrigger = trigger;
		return box;
	}

	// a blank prefab (an effect): a picture that removes nothing and does nothing
	public static GameObject Prefab(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<MeshRenderer>();
		return EngineHost.Prefab(go);
	}

	public static T Find<T>(string path) where T : Component
	{
		// the object must already exist: GameObject.Find gives null for a missing path, and this
		// then throws
		return (T)GameObject.Find(path).GetComponent(typeof(T));
	}

	public static GameObject Sprite(string name, GameObject parent, float x, float y)
	{
		GameObject go = Obj(name, parent, x, y);
		go.AddComponent<MeshRenderer>();
		return go;
	}

	// a reaction sheet runs at least to the last frame the action managers act on in its state (up-floor success 32,
	// fail 47; the rival's wall fail 37), of its 10 x 5 cells
	static void Animation(GameObject owner, string name, bool loop)
	{
		GameObject go = Sprite(name, owner, 0, 0);
		// other sheets run 30 frames; at 20 frames a second a 30-frame sheet lasts 1.5 s and the
		// 47-frame one 2.35 s
		int frames = name == "type3_jump_success" ? 32 : name == "type3_jump_cancel" ? 47 : name == "type5_jump_fail" ? 37 : 30;
		Add<uv_animation>(go, a =>
		{
			a.frameprocess_per_second = 20; a.MAX_FRAME_COUNT = loop ? 10 : frames; a.isLoop = loop;
			// a tiling of 0.1 by 0.2 is one cell of the 10 by 5 sheet, 50 cells in all
			a.xCount = 10; a.yCount = 5; a.tiling_x = 0.1f; a.tiling_y = 0.2f; a.ani_index_x = 1; a.ani_index_y = 1; a.fixed_size = true;
		});
	}

	static NumberManager Number(string name, GameObject parent, float x, float y, int digits, bool enable)
	{
		GameObject go = Obj(name, parent, x, y);
		// digits stand 20 apart from the left, so 4 digits span x 0 to 60; NumberManager is added
		// after them, so they are already its children when it is added
		for (int i = 0; i < digits; i++) Add<select_number>(Sprite("digit" + i, go, i * 20, 0));
		return Add<NumberManager>(go, n => { n.enable_switch = enable; n.init_setting = true; });
	}

	static void Stage(string level, bool talk)
	{
		GameObject sound = Obj("sound_manager", null, 0, 0);
		sound.AddComponent<AudioSource>();
		AudioSource music = Obj("background_sound", sound, 0, 0).AddComponent<AudioSource>();
		Add<game_sound_effect>(sound, g => { g.background_audio = music; g.last_sound = new AudioClip[] { new AudioClip("last_sound") }; });

		// the runner, its camera and its sprite sheets
		GameObject manager = Obj("CharacterManager", null, 0, 0);
		Add<char_move>(manager, m => { m.move_speed = 400; m.stage_max_character = 600; m.increase_max_speed = 300; m.decrease_speed_quantity = 20; m.decrease_speed_time = 0.1f; });
		GameObject view = Obj("Main Camera", manager, 0, 0);
		view.AddComponent<Camera>();
		view_move_camera camera_view = Add<view_move_camera>(view, v => { v.fixed_max_position_y = 600; v.fixed_speed = 300; });
		GameObject character = Obj("character", manager, 0, 0);
		character.tag = "Player";
		Box(character, 60, 120, false);
		character.AddComponent<AudioSource>();
		foreach (string a in Animations) Animation(character, a, a == "run");
		Obj("line_effect", character, 0, 0);
		Obj("increase_line", character, 0, 0);
		Add<CharacterActionManager>(character, c => c.camera_view = camera_view);
		Add<ResponseController>(character);
		// Stage_3 is stage number 2; a Stage_ name not followed by a number throws here
		Add<point>(character, p => { p.stage_number = int.Parse(level.Replace("Stage_", "")) - 1; p.point_earned_print_time = 1; });
		Add<item_hurdle_success>(character);
		Add<move_action_script>(character, m => { m.action_activity = false; m.end_action_delete = false; m.fixed_end_position = false; m.first_move_distans_ = 600; m.first_move_time_ = 1; m.end_function = null; });

		// the rival runs a little ahead; on a stage that ends in the final chase (a `run` point in its list) it starts nearer
		// and runs slower, so a runner who clears every hurdle catches it before `run`, which it may not pass (game over)
		XmlDocument list = new XmlDocument();
		// the stage needs its list at Resources/xml/Stage_N; without it the cast gives null and
		// this throws
		list.LoadXml(((TextAsset)Resources.Load("xml/" + level)).text);
		// only a hurdle named exactly run counts; one named run_2 is built the same by Hurdle but
		// does not make the stage a chase
		bool chase = list.SelectSingleNode("//hurdle[@name='run']") != null;
		GameObject enemy = Obj("enemy_character", null, chase ? -900 : -1000, 0);
		enemy.tag = "Enemy";
		Box(enemy, 60, 120, false);
		enemy.AddComponent<AudioSource>();
		foreach (string a in Animations) Animation(enemy, a, a == "run");
		GameObject catcher = Obj("end_enemy_collision", enemy, 0, 0);
		Box(catcher, 100, 120, true);
		Add<end_collisiion>(catcher, e => e.runaway = !chase);
		Chase(catcher);
		Add<enemy_move>(enemy, m => m.enemy_speed = chase ? 370 : 400);
		Add<enemyActionManager>(enemy);
		Add<ResponseControllerEnemy>(enemy);
		Add<enemy_gesture>(enemy, g => g.success_probability = 0.5f);
		Add<enemy_success_rend>(enemy, r => { r.only_success_distance = 3000; r.update_time = 1; });

		GameObject background = Obj("background_manager", null, 0, 0);
		GameObject[] layers = { Sprite("background_layer1", null, 0, 0), Sprite("background_layer3", null, 0, 0), Sprite("Foreground_Objects", null, 0, 0), Sprite("sky", null, 0, 0) };
		// the sky must stay last in layers: the first three take x_scrolling, index 3 takes
		// uv_scrolling
		for (int i = 0; i < 3; i++) Add<x_scrolling>(layers[i]);
		Add<uv_scrolling>(layers[3]);
		Add<BackgroundManager>(background, b => { b.backgrounds = layers; b.last_controll_background_hide = new GameObject[0]; });

		// the screen: a fixed UI camera that the touches go through
		GameObject ui_camera = Obj("ui_camera", null, 0, 0);
		ui_camera.transform.localPosition = new Vector3(0, 0, -60);
		// the MainCamera tag makes this one Camera.main; the runner's Main Camera object has a
		// camera but not the tag
		ui_camera.tag = "MainCamera";
		ui_camera.AddComponent<Camera>();
		GameObject ui = Obj("UI", null, 0, 0);
		Add<ui_controller>(ui, c => c.touch_hold_user_effect = Prefab("hold_effect")); // the finger's effect on the hold button
		Add<gesture_line>(Obj("gesture_line", ui, 0, 0).AddComponent<TrailRenderer>().gameObject); // the finger's trail
		Add<garbage_collector>(Obj("garbage_collector", null, 0, 0), g => g.collect_frequently = 10);
		Sprite("hold_button", ui, 0, -150);
		// gesture_array starts empty; Report lists the recognisers that appear under it
		Obj("gesture_array", ui, 0, 0);
		GameObject gestures = Obj("gesture_manager", ui, 0, 0);
		GameObject[] recognisers = new GameObject[Gestures.Length];
		for (int i = 0; i < Gestures.Length; i++)
		{
			recognisers[i] = Sprite(Gestures[i], null, 0, 0);
			recognisers[i].AddComponent(Type.GetType(Gestures[i] + ", Assembly-CSharp"));
			// each recogniser becomes a prefab, at the same index as its name in Gestures
			EngineHost.Prefab(recognisers[i]);
		}
		Add<gesture_random>(gestures, g => g.gestures = recognisers);
		super_time_object bar = Add<super_time_object>(Sprite("time_bar", ui, 0, 0), t => { t.position_x = 0; t.position_y = 200; });
		gesture_change_texture border = Add<gesture_change_texture>(Sprite("arrow_ui_border", ui, 0, 0), t => { t.hide = true; t.position_y = 100; });
		gesture_next_effect next = Add<gesture_next_effect>(Sprite("next_effect", ui, 0, 0), t => t.look_time = 0.3f);
		Add<gesture_manager>(gestures, g => { g.time_bar = bar; g.arrow_ui_border = border; g.next_gesture_effect = next; g.now_gui_position_y = 100; g.next_gui_position_x = 120; g.next_gui_position_y = 100; });
		NumberManager clock = Number("time_number", ui, 300, 220, 4, true);
		GameObject time = Obj("time_manager", ui, 0, 0);
		total_play_time_script countdown = Add<total_play_time_script>(time, t => { t.total_play_time = 60; t.clear_point = 10; t.total_time = clock; });
		Number("total_point", ui, -300, 220, 6, true);
		Number("earned_point", ui, 0, 150, 6, false);
		Number(" best_score", ui, -300, 190, 6, true);
		NumberManager distance = Number("distance_number", ui, 0, 220, 3, false);
		ui_distance gap = Add<ui_distance>(Obj("distance", ui, 0, 0), d => { d.max_distance = 1000; d.distance_text = distance; d.ui_on_distance = 200; });
		DistanceArrow(ui, gap);

		// the item box slides in; when it has shown, the countdown starts
		GameObject item_effect = Sprite("item_effect", ui, 0, 0);
		item_running_time running = Add<item_running_time>(item_effect, r => r.time_script = countdown);
		Add<item_effect>(item_effect, e => e.look_time = 1);
		GameObject box = Sprite("item_box", ui, 350, -150);
		move_action_script box_move = Add<move_action_script>(box, m => { m.first_move_distans_ = 100; m.first_move_time_ = 0.5f; m.wait_time_ = 1; m.end_move_distans_ = -100; m.end_move_time_ = 0.5f; m.end_function = time; m.end_action_delete = false; });
		GameObject use = Obj("item_use_gesture", ui, 0, -100);
		Add<use_item_gesture>(use);
		GameObject select = Sprite("item_inventory_select", ui, 350, -200);
		Box(select, 80, 80, true);
		Add<select_item>(select, s => { s.item_box = box_move; s.gesture_script = gestures.GetComponent<gesture_manager>(); s.item_gesture_script = use.GetComponent<use_item_gesture>(); s.item_use_script = running; });
		// Inventory replaces the select's item_box with the inventory's slider, so box_move given
		// above holds only until then
		Inventory(ui, box, use, select, item_effect);

		GameObject pause = Obj("pause", null, 0, 0);
		GameObject pause_button = Sprite("pause_button", pause, 350, 220);
		Box(pause_button, 60, 60, true);
		Add<active_pause>(pause_button); // hidden until the countdown starts (timeActivity)
		Add<pause_button>(pause_button);
		GameObject pause_select = Obj("pause_select_buttons", pause, 0, 0);
		Add<pause_buttons_manager>(pause_select);
		Add<resume_button>(Box(Sprite("resume_button", pause_select, 0, 100), 160, 60, true).gameObject);

		// the game over panel and the clear: flash, last talk, score board
		GameObject effects = Obj("effect_manager", null, 0, 0);
		GameObject end_buttons = Obj("end_buttons", ui, 0, 0);
		foreach (string b in new[] { "retry", "stage_select" })
		{
			GameObject button = Sprite(b, end_buttons, b == "retry" ? -100 : 100, -50);
			Box(button, 80, 40, true);
			// retry sets cansle_or_ok true, stage_select sets it false
			Add<end_touch>(button, t => t.cansle_or_ok = b == "retry");
		}
		Add<end_next_scene>(end_buttons);
		GameObject end_panel = Sprite("end_panel", ui, 0, 0);
		Add<active_end_button>(end_panel, a => { a.active_button = end_buttons; a.button_on_time = 1; });
		GameObject flash = Sprite("flash", ui, 0, 0);
		last_effect_flash flash_script = Add<last_effect_flash>(flash, f => { f.flash_count = 1; f.fadeSpeed = 5; f.max_alpha = 1; });
		story_total_manager story = Story(ui, talk);
		score_bar_script board = Board(ui, countdown);
		GameObject drawn = Prefab("gesture_effect");
		Add<gesture_action>(drawn, a => { a.max_size = 2; a.time = 0.2f; a.end_time = 0.2f; a.wait_time = 0.1f; });
		Add<manager_effect>(effects, m => { m.gesture_effect = drawn; m.game_over_panel = end_panel; m.last_flash = flash_script; m.story_manager = story; m.score_bar = board; m.distance_ui = gap; });
		// Stage_3 points on to Stage_4, number 4
		Add<stage_clear_open_stage>(effects, s => { s.Naxt_Stage_mep_name = "Stage_" + (int.Parse(level.Replace("Stage_", "")) + 1); s.next_stage_number = int.Parse(level.Replace("Stage_", "")) + 1; });

		// the course
		GameObject hurdle = Obj("hurdle", null, 0, 0);
		// built after the UI: Table, Increase and the hold hurdles look up /UI objects by path and
		// throw if they are not there. Hurdles are built in the list's order
		foreach (XmlElement h in list.GetElementsByTagName("hurdle")) Hurdle(hurdle, h.GetAttribute("name"));
		Add<hurdle_stage_setting>(hurdle, h => h.read_information = level + ".xml");
		// as its comment puts it; no hurdle here has a moving picture that meets it (hurdle_end_tag), so it never acts
		Add<hurdle_sleep>(Obj("hurdle_active_collider", hurdle, 0, 0));
		// the goal starts at -10000, and Goal only ever moves it farther
		GameObject goal = Obj("endpoint", null, -10000, 0);
		Box(goal, 40, 400, true);
		Add<endpoint>(goal);
		Goal(goal, list);
	}

	// the hurdles a stage's list names, by their kind: the name less a "_N" suffix
	static void Hurdle(GameObject hurdle, string name)
	{
		int cut = name.LastIndexOf('_');
		int number;
		// the suffix is cut only when it is a number after a non-leading underscore: wall_2 is
		// wall, up_floor stays up_floor, up_floor_3 is up_floor
		switch (cut > 0 && int.TryParse(name.Substring(cut + 1), out number) ? name.Substring(0, cut) : name)
		{
			case "ice": Gesture(hurdle, name, 1, typeof(Basic_like_iceground_success_animation_point), typeof(Basic_like_iceground_fail_animation_point), null, null); break;
			case "obstacle": Gesture(hurdle, name, 1, typeof(Basic_like_obstacle_success_animation_area), typeof(Basic_like_obstacle_fail_animation_area), null, typeof(Basic_like_obstacle_fail_stop_point)); break;
			case "wall": Gesture(hurdle, name, 1, typeof(Basic_like_type1_wall_success_animation_point), typeof(Basic_like_type1_wall_fail_animation_point), typeof(Basic_like_type1_wall_success_stop_point), typeof(Basic_like_type1_wall_fail_stop_point)); break;
			case "table": Table(hurdle, name); break;
			case "run": Box(Obj(name, hurdle, 0, 0), 40, 400, true); break;
			case "up_floor": Gesture(hurdle, name, 2, typeof(Basic_like_type2_up_floor_success_animation_point), typeof(Basic_like_type2_up_floor_fail_animation_point), typeof(Basic_like_type2_up_floor_success_stop_point), typeof(Basic_like_type2_up_floor_fail_stop_point)); break;
			case "item": Item(hurdle, name); break;
			case "hold": Hold(hurdle, name); break;
			case "infiltration": Infiltration(hurdle, name); break;
			// climb uses the up-floor points with type 1, so it gets no end points of its own,
			// while Rival still gives the rival all four up-floor points
			case "climb": Gesture(hurdle, name, 1, typeof(Basic_like_type2_up_floor_success_animation_point), typeof(Basic_like_type2_up_floor_fail_animation_point), typeof(Basic_like_type2_up_floor_success_stop_point), typeof(Basic_like_type2_up_floor_fail_stop_point)); break;
			case "line": Line(hurdle, name); break;
			case "increase": Increase(hurdle, name); break;
			// an unknown kind stops the whole build
			default: throw new ArgumentException("no such hurdle: " + name);
		}
	}

	// a hurdle's gesture row: where it starts, with its allocator (two random gestures, 3 s)
	static GameObject GestureStart(GameObject root)
	{
		GameObject start = Obj("gesture_start", root, 0, 0);
		Box(start, 40, 400, true);
		Add<GestureAllocator>(start, g =>
		{
			// Add leaves these arrays as given, so both gesture slots stay null; one control of 3
			// s, and gestureNumberInControl { 0, 0 } puts both gestures in it
			g.always_success = new bool[] { false }; g.controls = new float[] { 3 }; g.gestures = new GameObject[2];
			g.gestureNumberInControl = new int[] { 0, 0 }; g.base_controls_point = new float[] { 0 };
		});
		return start;
	}

	// a gesture hurdle: the start detector with its allocator, and the points the runner reacts at
	static void Gesture(GameObject hurdle, string name, int type, Type success, Type fail, Type success_stop, Type fail_stop)
	{
		GameObject root = Obj(name, hurdle, 0, 0);
		GameObject start = GestureStart(root);
		Add<gesture_start_detector>(start, d => d.hurdle_type_number = type);
		// success and fail share x -150, the stops stand at -250 and the ends at -700
		Box(Obj("success", root, -150, 0), 40, 400, true).gameObject.AddComponent(success);
		Box(Obj("fail", root, -150, 0), 40, 400, true).gameObject.AddComponent(fail);
		if (success_stop != null) Box(Obj("success_stop", root, -250, 0), 40, 400, true).gameObject.AddComponent(success_stop);
		if (fail_stop != null) Box(Obj("fail_stop", root, -250, 0), 40, 400, true).gameObject.AddComponent(fail_stop);
		Add<HurdleCenter>(root);
		// success must be a key of RivalPoints; all four kinds Gesture is given are
		Rival(root, success);
		if (type != 2) return;
		Box(Obj("end", root, -700, 0), 40, 400, true).gameObject.AddComponent<e>();
		Box(Obj("fail_end", root, -700, 0), 40, 400, true).gameObject.AddComponent<d>();
	}

	// the score board: it drops onto bot_collider, then score_text tallies; stars, "touch to next" and the buttons
	static score_bar_script Board(GameObject ui, total_play_time_script countdown)
	{
		Box(Obj("bot_collider", ui, 0, -60), 800, 20, false);
		GameObject board = Sprite("score_background", ui, 0, 0);
		Box(board, 400, 80, false);
		board.AddComponent<Rigidbody>();
		GameObject text = Obj("score_text", board, 0, 0);
		Number("time", text, 0, 20, 4, false);
		Number("total", text, 0, -20, 6, false);
		texture_script stars = Add<texture_script>(Obj("stars", text, 0, 40));
		Add<rank_select>(stars.gameObject, r => r.rank_texture_object = new GameObject[] { Prefab("star"), Prefab("half_star"), Prefab("empty_star") });
		texture_script next = Add<texture_script>(Sprite("touch_to_next", text, 0, -40));
		Add<score_touch_next>(next.gameObject, t => t.time_flash = 0.5f);
		foreach (string b in new[] { "next", "restart_score", "stage_select_score" })
		{
			GameObject button = Sprite(b, board, b == "next" ? 150 : (b == "restart_score" ? 0 : -150), -30);
			// z -5 puts the buttons nearer the UI camera at z -60 than the board at 0, so a ray
			// from that camera meets a button's box first
			button.transform.localPosition = new Vector3(button.transform.localPosition.x, -30, -5);
			Box(button, 80, 30, true);
		}
		GameObject best = Sprite("best", board, 150, 30);
		// this runs inside Add, so character and effect_manager must be built before Board is
		// called
		Add<score_text>(text.gameObject, t => { t.wait_second = 0.2f; t.point_script = Find<point>("character"); t.effect_manager = GameObject.Find("effect_manager"); t.time_script = countdown; t.texture_score_script = new texture_script[] { stars, next }; t.best = best; });
		return Add<score_bar_script>(board, b => { b.action_text_manager = text.GetComponent<score_text>(); b.best = best; });
	}

	// an item hurdle: a gesture row (item_gesture_start_alloc) and a random item (item_random) past it; each item is a
	// prefab, its picture with a trigger and its pick-up script (by id 0-6), removed (item_delete) once passed
	static readonly Type[] Items = {
		typeof(item_type1_enemy_fail_success_animation_point), typeof(item_type1_enemy_move_success), typeof(item_type1_enemy_move_decrease),
		typeof(item_type2_time_crease), typeof(item_type2_point_crease), typeof(character_type1_success_speed_up_animation_point),
		typeof(character_type1_hurdle_success_animation) };

	static void Item(GameObject hurdle, string name)
	{
		GameObject root = Obj(name, hurdle, 0, 0);
		GameObject start = GestureStart(root);
		Add<item_gesture_start_alloc>(start);
		GameObject[] items = new GameObject[Items.Length];
		for (int i = 0; i < Items.Length; i++)
		{
			items[i] = Sprite("item_" + i, null, 0, 0);
			Box(items[i], 60, 400, true);
			items[i].AddComponent(Items[i]);
			Add<item_delete>(items[i]);
			EngineHost.Prefab(items[i]);
		}
		Add<item_random>(Obj("item", root, -150, 0), r => r.items = items);
		Add<HurdleCenter>(root);
	}

	// the item UI's inside: the inventory textures in the item box (a pick-up, settingItem, puts the item's picture and id
	// on /UI/item_effect and sends lastActionChange up to the item box, whose show is over by then), their slots with the
	// swipe that uses each (under item_use_gesture), the inventory that the select opens (it freezes the runners; when it
	// closes it hands back to the select, which uses the item held), and the items' effect values
	static void Inventory(GameObject ui, GameObject box, GameObject use, GameObject select, GameObject effect)
	{
		// names[i] labels Items[i]; both lists need the same length and order, or a picture names
		// the wrong item or the loop runs out of names
		string[] names = { "rival_fails", "rival_stops", "rival_slows", "more_time", "more_points", "speed_up", "hurdles_pass" };
		Material[] pictures = new Material[Items.Length];
		for (int i = 0; i < pictures.Length; i++) { pictures[i] = new Material(); pictures[i].name = names[i]; pictures[i].mainTexture = new Texture2D(64, 32); }
		GameObject texture = Obj("texture", box, 0, 0);
		Add<item_inventory_texture>(texture, t => t.item_images_text = pictures);
		string[] swipes = { "up", "down", "left", "right" };
		for (int i = 0; i < swipes.Length; i++)
		{
			// slots stand at x -60, -20, 20 and 60
			GameObject slot = Sprite("item_slot_" + i, texture, i * 40 - 60, 0);
			Add<item_setting_text>(Sprite("item_text", slot, 0, -30));
			item_setting_image image = Add<item_setting_image>(slot);
			GameObject swipe = Obj("item_gesture_" + swipes[i], use, 0, 0);
			swipe.AddComponent(Type.GetType(swipes[i] + ", Assembly-CSharp"));
			// the inspector runs inside Add, so i and swipes[i] still belong to this slot
			Add<item_gesture_center>(swipe, c => { c.gesture_script_name = swipes[i]; c.item_use_script = image; });
		}
		GameObject inventory = Sprite("item_inventory", ui, 450, -100);
		// this overrides the item_box given in Stage
		select.GetComponent<select_item>().item_box = Add<move_action_script>(inventory, m =>
		{
			m.action_activity = false; m.first_move_distans_ = 100; m.first_move_time_ = 0.5f; m.wait_time_ = 1;
			m.end_move_distans_ = -100; m.end_move_time_ = 0.5f; m.end_function = select; m.end_action_delete = false;
		});
		GameObject sparkle = Prefab("item_sparkle");
		sparkle.AddComponent<ParticleEmitter>().maxEmission = 50;
		item_running_time r = effect.GetComponent<item_running_time>();
		r.effect_item = sparkle; r.runing_time_enemy_fail_item = 2; r.runing_time_enemy_move_stop_item = 2;
		r.runing_time_enemy_move_decrease_item = 2; r.enemy_decrease_ratio = 200; r.time_crease = 10; r.point_crease = 500;
		r.runing_time_character_move_crease_item = 2; r.character_move_up_speed = 100; r.runing_time_hurdle_success_item = 2;
		effect.GetComponent<item_effect>().position_y = 100;
	}

	// the hold hurdles' screen parts, once a stage: the hold button's touch reader, the finger, the warning
	static void HoldUi()
	{
		// hold_touch marks the parts built, so a second hold hurdle in a stage adds no second
		// hold_button script
		if (GameObject.Find("/UI/hold_touch") != null) return;
		GameObject ui = GameObject.Find("/UI");
		Add<hold_button>(GameObject.Find("/UI/hold_button"));
		Add<hold_finger_ui>(Sprite("hold_touch", ui, 0, -150));
		Add<gesture_change_texture>(Sprite("hold_warning", GameObject.Find("/UI/gesture_array"), 0, 0), t => { t.hide = true; t.action_warning = true; t.position_y = 100; });
	}

	// a hold hurdle's start: the area that shows the hold button (and the warning), and the warning's end;
	// the hurdle itself (its UI) answers uiTouch / DeleteUi
	static GameObject HoldStart(GameObject hurdle, string name, bool warning)
	{
		HoldUi();
		GameObject root = Obj(name, hurdle, 0, 0);
		Add<increase_touch_ui>(root);
		hold_warning_end end = Add<hold_warning_end>(Box(Obj("hold_warning_end", root, 0, 0), 40, 800, true).gameObject);
		Add<icon_allocate_area>(Box(Obj("icon_allocate_area", root, 0, 0), 40, 800, true).gameObject, i => { i.warning = warning; i.hold_warning_time = 1; i.hold_button_time = 1; i.end_warning = end; });
		return root;
	}

	// hold: the zone behind the start; let go and the pouches (prefab) drop onto the bottom collider
	static void Hold(GameObject hurdle, string name)
	{
		GameObject root = HoldStart(hurdle, name, true);
		GameObject pouch = Sprite("pouch", null, 0, 0);
		pouch.tag = "hold_texture";
		Box(pouch, 20, 20, false);
		pouch.AddComponent<Rigidbody>();
		Add<hold_fail_texture>(pouch);
		// the pouch is first built in the scene, then taken out of it as a prefab when this
		// inspector runs
		Add<hold_fail_send_upward>(root, f => f.Box_object = EngineHost.Prefab(pouch));
		Add<hold_check_script>(Box(Obj("hold_check", root, 0, 0), 40, 400, true).gameObject, h => h.allocate_time = 1);
		// the bottom the pouches land on, just under where they are dropped (y 260 up, z 100)
		GameObject bottom = Obj("bottom", root, 0, 0);
		bottom.transform.localPosition = new Vector3(-600, 225, 100);
		bottom.tag = "bot_collider";
		Box(bottom, 1800, 30, false);
		Add<coll_end_hold>(bottom);
	}

	// infiltration: be holding on entry and through the zone
	static void Infiltration(GameObject hurdle, string name)
	{
		GameObject root = HoldStart(hurdle, name, false);
		Add<infiltration_hold_check_script>(Box(Obj("infiltration_check", root, 0, 0), 40, 400, true).gameObject, h => h.allocate_time = 1);
	}

	// line (pulley): it hangs from the upper floor (a climb before it, y 254): its zones stand from y 100 up, so a runner
	// on the lower floor (a failed climb) runs on beneath it; hold to slide down one floor
	static void Line(GameObject hurdle, string name)
	{
		GameObject root = HoldStart(hurdle, name, false);
		root.transform.localPosition = new Vector3(0, 500, 0);
		GameObject zone = Box(Obj("line_check", root, 0, 0), 40, 800, true).gameObject;
		Transform pulley = Sprite("pulley_character", zone, 0, 0).transform, pulley_enemy = Sprite("pulley_enemy", zone, 0, 0).transform;
		Add<hold_check_area>(zone, h => { h.allocate_time = 2; h.speed_line_hurdle = 400; h.distance_x = 800; h.floor = 1; h.pulley_character = pulley; h.pulley_enemy = pulley_enemy; });
	}

	// rapid tap: the start point switches on the tap button (increase_controller, once a stage), the end point off
	static void Increase(GameObject hurdle, string name)
	{
		// found by name, so every increase hurdle of a stage shares one controller
		if (GameObject.Find("increase_controller") == null)
		{
			GameObject controller = Sprite("increase_controller", GameObject.Find("/UI"), 0, -150);
			Add<increase_touch_ui>(controller);
			Add<increase_touch_button>(controller, b => { b.increase_quantity = 100; b.gesture_manager_object = Find<gesture_manager>("/UI/gesture_manager"); });
		}
		GameObject root = Obj(name, hurdle, 0, 0);
		Add<increase_start_point>(Box(Obj("increase_start", root, 0, 0), 40, 400, true).gameObject);
		// the end stands 1200 past the start
		Add<increase_end_point>(Box(Obj("increase_end", root, -1200, 0), 40, 400, true).gameObject);
	}

	// the rival's points beside the runner's, by the runner's success point: it reacts by its roll at gesture_start
	static readonly System.Collections.Generic.Dictionary<Type, Type[]> RivalPoints = new System.Collections.Generic.Dictionary<Type, Type[]> {
		{ typeof(Basic_like_iceground_success_animation_point), new[] { typeof(Basic_like_enemy_iceground_success_animation_point), typeof(Basic_like_enemy_iceground_fail_animation_point) } },
		{ typeof(Basic_like_obstacle_success_animation_area), new[] { typeof(Basic_like_obstacle_enemy_success_animation_area), typeof(Basic_like_obstacle_enemy_fail_animation_area) } },
		{ typeof(Basic_like_type1_wall_success_animation_point), new[] { typeof(enemy_hurdle_type1_success), typeof(enemy_hurdle_type1_fail) } },
		{ typeof(Basic_like_type2_up_floor_success_animation_point), new[] { typeof(Basic_like_type2_up_floor_enemy_success_animation_point), typeof(Basic_like_type2_up_floor_enemy_fail_animation_point), typeof(c), typeof(b) } } };

	static void Rival(GameObject root, Type success)
	{
		// throws for a success type with no entry; only the up-floor entry has four points, which
		// add the rival's end points at -700
		Type[] points = RivalPoints[success];
		Box(Obj("enemy_success", root, -150, 0), 40, 400, true).gameObject.AddComponent(points[0]);
		Box(Obj("enemy_fail", root, -150, 0), 40, 400, true).gameObject.AddComponent(points[1]);
		if (points.Length < 4) return;
		Box(Obj("enemy_end", root, -700, 0), 40, 400, true).gameObject.AddComponent(points[2]);
		Box(Obj("enemy_fail_end", root, -700, 0), 40, 400, true).gameObject.AddComponent(points[3]);
	}

	// a trigger point of the table hurdle with its per-frame speeds (SpeedControlPlay)
	static GameObject Point(GameObject root, string name, float x, Type script, bool rival, int speed)
	{
		GameObject point = Obj(name, root, x, 0);
		Box(point, 40, 400, true);
		if (script != null) point.AddComponent(script);
		int[] frames = new int[10];
		// the same speed for all 10 frames
		for (int i = 0; i < frames.Length; i++) frames[i] = speed;
		if (rival) Add<enemy_speed_control>(point, s => s.frame_per_speed = frames);
		else Add<character_speed_control>(point, s => s.frame_per_speed = frames);
		return point;
	}

	// the table hurdle: a gesture row whose points start the flip (type6_before_*); then a second row in slowed
	// time (BulletTimeAllocator) opens the after points of its result (type3_player), and of the rival's roll (type3_enemy).
	// One to a stage: every table's allocator answers the runner's flip.
	static void Table(GameObject hurdle, string name)
	{
		GameObject root = Obj(name, hurdle, 0, 0);
		GameObject start = GestureStart(root);
		Add<gesture_start_detector>(start, d => d.hurdle_type_number = 1);
		Point(root, "success", -150, typeof(main_player_success), false, 300);
		Point(root, "fail", -150, typeof(main_player_failed), false, 300);
		Point(root, "enemy_success", -150, typeof(main_enemy_success), true, 300);
		Point(root, "enemy_fail", -150, typeof(main_enemy_failed), true, 300);
		Add<HurdleCenter>(root);
		Add<parent_utility>(root);
		// gesture_manager must be built first: the table reuses its recognisers
		GameObject[] recognisers = GameObject.Find("/UI/gesture_manager").GetComponent<gesture_random>().gestures;
		Add<BulletTimeAllocator>(Obj("bullet_time", root, 0, 0), t =>
		{
			// indices follow Gestures, so 2 is left and 1 is down; reordering Gestures changes
			// these
			t.gestures = new GameObject[] { recognisers[2], recognisers[1] }; t.success_point = 500; t.gesture_time = 2; t.always_success_time = 0.5f;
			t.target_player_animation = new uv_animation[2]; t.target_enemy_animation = new uv_animation[2];
		});
		for (int i = 0; i < 2; i++)
		{
			bool success = i == 1;
			// i 0 builds the fail side, i 1 the success side
			Add<type3_player>(Point(root, success ? "after_success" : "after_fail", -700, null, false, 400), p =>
			{ p.isSuccess = success; p.character_speed = -1; p.hurdle_type = success ? hurdleType._LIKE_TYPE3_TABLE_SUCCESS_AFTER : hurdleType._LIKE_TYPE3_TABLE_FAIL_AFTER; });
			Add<type3_enemy>(Point(root, success ? "enemy_after_success" : "enemy_after_fail", -700, null, true, 400), p =>
			{ p.isSuccess = success; p.character_speed = -1; p.hurdle_type = success ? hurdleType._LIKE_TYPE3_TABLE_SUCCESS_AFTER : hurdleType._LIKE_TYPE3_TABLE_FAIL_AFTER; });
		}
	}

	// the final chase: the last gestures on the rival's catcher (two rounds of two), their center, the rival's last reactions
	static void Chase(GameObject catcher)
	{
		Add<last_alloc_gesture>(catcher, g =>
		{
			g.always_success = new bool[] { false, false }; g.controls = new float[] { 3, 3 }; g.gestures = new GameObject[4];
			// gestureNumberInControl { 0, 0, 1, 1 }: the first two gestures make round 0, the last
			// two round 1, with base points 500 and then 1000
			g.gestureNumberInControl = new int[] { 0, 0, 1, 1 }; g.base_controls_point = new float[] { 500, 1000 };
		});
		Add<LastControlCenter>(catcher);
		Add<enemy_end_success>(Obj("end_success", catcher, 0, 0));
		Add<enemy_end_fail>(Obj("end_fail", catcher, 0, 0));
		// it renames its object: it starts after the hurdles have found the catcher by its name
		EngineHost.ExecutionOrder(typeof(last_alloc_gesture), 100);
	}

	// the rival's marker beside the distance, an arrow that swings while it shows
	static void DistanceArrow(GameObject ui, ui_distance gap)
	{
		GameObject marker = Sprite("distance_enemy", ui, 0, 250);
		Add<enemy_distance_arrow>(Sprite("arrow", marker, -40, 0), a => { a.max_rotation = 0.1f; a.min_rotation = -0.1f; a.update_number = 0.5f; });
		gap.distance_ui_enemy = marker;
		// set after Add, because a null given in the inspector would be filled with a blank prefab
		gap.enemy_character = null; // left empty: it finds the rival itself
	}

	// the goal line stands 2000 past the farthest hurdle when the course runs past 8000
	static void Goal(GameObject goal, XmlDocument list)
	{
		// position_x must parse as a float; a hurdle at 9000 gives -11000 and the goal moves
		// there, while with every position_x at 8000 or less it stays at -10000
		foreach (XmlElement h in list.GetElementsByTagName("hurdle"))
			goal.transform.localPosition = new Vector3(Math.Min(goal.transform.localPosition.x, -float.Parse(h.GetAttribute("position_x")) - 2000), 0, 0);
	}

	// the talk: two speakers with their face, name and text boxes, the skip button; a first talk and a last talk
	static story_total_manager Story(GameObject ui, bool talk)
	{
		GameObject story = Obj("story", ui, 0, 0);
		character_temp_messenger[] speakers = new character_temp_messenger[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject speaker = Obj(i == 0 ? "main_speaker" : "other_speaker", story, i == 0 ? -200 : 200, -100);
			Sprite("talk_box", speaker, 0, 0);
			if (i == 0) Add<left_face_select>(Sprite("face", speaker, 0, 80)); else Add<face_select>(Sprite("face", speaker, 0, 80));
			foreach (string part in new[] { "name", "text" })
			{
				GameObject go = Sprite(part, speaker, 0, part == "name" ? 30 : 0);
				go.AddComponent<TextMesh>().text = "";
				if (part == "name") Add<talk_text_name_change>(go); else Add<talk_texture_change>(go);
			}
			speakers[i] = Add<character_temp_messenger>(speaker);
		}
		Add<skip>(Box(Sprite("skip", story, 300, 100), 80, 40, true).gameObject);
		GameObject fade = Prefab("fade");
		// both flash_red and flash_start_first are set true
		Add<story_hide>(fade, f => { f.flash_red = f.flash_start_first = true; f.max_alpha = 0.8f; });
		// the talk starts after its speakers' parts have kept their defaults (Script Execution Order)
		EngineHost.ExecutionOrder(typeof(story_total_manager), 100);
		Material hero = new Material(), rival = new Material();
		return Add<story_total_manager>(story, s =>
		{
			s.fade_object = fade;
			// the first talk's names, faces and main-speaker flags pair by index with its lines,
			// so they keep the same length
			s.first_Name = new string[] { "hero", "rival", "hero" };
			// turning talk off empties only the English lines; the Korean ones are always set
			s.first_story_texture = talk ? new string[] { "Stop, thief!", "Catch me if you can", "Here I come" } : new string[0];
			s.first_story_texture_ko = new string[] { "거기 서!", "잡아 봐", "간다" };
			s.first_story_face = new Material[] { hero, rival, hero };
			s.first_talk_main_character = new bool[] { true, false, true };
			s.last_Name = new string[] { "rival" };
			s.last_story_texture = talk ? new string[] { "You win" } : new string[0];
			s.last_story_texture_ko = new string[] { "졌다" };
			s.last_story_face = new Material[] { rival };
			s.last_talk_main_character = new bool[] { false };
			s.tark_manager = speakers;
		});
	}
}
