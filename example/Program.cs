// The start: Unity's part for the game. It starts at the first scene, logo (or at the scene named as the argument),
// builds each scene the game loads (StageBuilder, MenuBuilder), runs frames, and turns each word read from standard
// input into input: a gesture (up, down, left, right, up_left, up_right, down_left, down_right, kiyok, dekiyok),
// "tap X Y", "hold", "release", "escape" (the Android back key), "wait SECONDS". After each word it prints what the
// game did: the scene, the character's state, the points, the time left and any level loaded. LANG gives the
// system language (ko: Korean).
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// the console front of the game: each word read runs frames through EngineHost, then prints one
/// report line
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		string level = args.Length > 0 ? args[0] : "logo";
		string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "runner-example");
		StageBuilder.Build(level, data, true);
		// LANG can be unset, hence the empty fallback; a value such as ko_KR.UTF-8 picks Korean,
		// anything else English
		EngineHost.SetLanguage((Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ko") ? SystemLanguage.Korean : SystemLanguage.English);
		// read after Build, which sets the handler that builds each loaded scene; it is kept and
		// called so a load still builds its scene, and fresh makes the loops run the new scene's
		// first frame
		Action<string> load = EngineHost.LevelLoaded;
		bool fresh = true;
		EngineHost.LevelLoaded = name => { Console.WriteLine("level loaded: " + name); load(name); fresh = true; };
		// a scene just built runs its first frame before it is reported
		while (fresh) { fresh = false; EngineHost.Step(); }
		Report("start");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// runs of spaces give no empty words
			string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0) continue;
			// an unknown word, or one with bad numbers, runs no frame and prints no report
			if (!Play(word)) { Console.WriteLine("words: up down left right up_left up_right down_left down_right kiyok dekiyok, tap X Y, hold, release, escape, wait SECONDS"); continue; }
			while (fresh) { fresh = false; EngineHost.Step(); }
			Report(line.Trim());
			// the report comes first, so a quit still shows the last state
			if (EngineHost.QuitCalled) { Console.WriteLine("application quit"); return; }
		}
	}

	static bool Play(string[] word)
	{
		switch (word[0])
		{
			case "tap":
				float x, y;
				// each touch phase gets its own frame, so the game sees the finger go down and
				// then up
				if (word.Length < 3 || !float.TryParse(word[1], out x) || !float.TryParse(word[2], out y)) return false;
				EngineHost.Touch(EngineHost.Finger(x, y, TouchPhase.Began));
				EngineHost.Step();
				EngineHost.Touch(EngineHost.Finger(x, y, TouchPhase.Ended));
				EngineHost.Step();
				return true;
			case "hold":
				// hold and release press at (0, -150), where the stage's hold button stands; held
				// lets wait keep the finger down
				held = true;
				EngineHost.Touch(EngineHost.Finger(0, -150, TouchPhase.Began));
				EngineHost.Step();
				return true;
			case "release":
				held = false;
				EngineHost.Touch(EngineHost.Finger(0, -150, TouchPhase.Ended));
				EngineHost.Step();
				return true;
			case "escape":
				EngineHost.PressKey(KeyCode.Escape);
				EngineHost.Step();
				return true;
			case "wait":
				float seconds;
				if (word.Length < 2 || !float.TryParse(word[1], out seconds)) return false;
				// one frame is 0.02 s, cut down to whole frames: wait 1 runs 50 frames, while wait
				// 0.01 and any negative time run none
				for (int i = 0; i < (int)(seconds / 0.02f); i++)
				{
					// a held finger is reported Stationary on every frame, so it stays down
					// through the wait
					if (held) EngineHost.Touch(EngineHost.Finger(0, -150, TouchPhase.Stationary));
					EngineHost.Step();
				}
				return true;
		}
		// any other word is taken as a gesture name; an unknown one is refused
		Vector2[] stroke = Stroke(word[0]);
		if (stroke == null) return false;
		EngineHost.Stroke(stroke);
		return true;
	}

	static bool held;

	// a finger stroke drawn the way of the gesture's name: three 40-pixel steps, then two more the second way
	public static Vector2[] Stroke(string gesture)
	{
		// every stroke starts at (400, 240); up goes through (400, 360) and ends at (400, 440)
		Vector2 o = new Vector2(400, 240);
		switch (gesture)
		{
			case "up": return Path(o, 0, 1, 0, 1);
			case "down": return Path(o, 0, -1, 0, -1);
			case "left": return Path(o, -1, 0, -1, 0);
			case "right": return Path(o, 1, 0, 1, 0);
			case "up_left": return Path(o, 0, 1, -1, 0);
			case "up_right": return Path(o, 0, 1, 1, 0);
			case "down_left": return Path(o, 0, -1, -1, 0);
			case "down_right": return Path(o, 0, -1, 1, 0);
			case "kiyok": return Path(o, -1, 0, 0, -1);
			case "dekiyok": return Path(o, 1, 0, 0, -1);
		}
		return null;
	}

	/// <summary>
	/// p[0] is o, p[1..3] step 40 along (x1, y1), p[4..5] step 40 on from p[3] along (x2, y2):
	/// kiyok gives (400,240) (360,240) (320,240) (280,240) (280,200) (280,160)
	/// </summary>
	static Vector2[] Path(Vector2 o, int x1, int y1, int x2, int y2)
	{
		Vector2[] p = new Vector2[6];
		p[0] = o;
		for (int i = 1; i <= 3; i++) p[i] = new Vector2(o.x + x1 * 40 * i, o.y + y1 * 40 * i);
		for (int i = 4; i <= 5; i++) p[i] = new Vector2(p[3].x + x2 * 40 * (i - 3), p[3].y + y2 * 40 * (i - 3));
		return p;
	}

	/// <summary>
	/// a part whose object is absent reads "-" or is left out, so menus and stages share one line
	/// format
	/// </summary>
	static void Report(string what)
	{
		GameObject character = GameObject.Find("character");
		string state = character == null ? "-" : ((CharacterActionManager)character.GetComponent(typeof(CharacterActionManager))).getState().ToString();
		string points = character == null ? "-" : ((point)character.GetComponent(typeof(point))).getTotalPoint().ToString();
		GameObject time = GameObject.Find("/UI/time_manager");
		string left = time == null ? "-" : ((total_play_time_script)time.GetComponent(typeof(total_play_time_script))).returnTime().ToString("F1");
		string row = "";
		GameObject gestures = GameObject.Find("/UI/gesture_array");
		if (gestures != null)
			foreach (Component c in gestures.GetComponentsInChildren(typeof(MonoBehaviour)))
				if (Array.IndexOf(StageBuilder.Gestures, c.GetType().Name) >= 0) row += (row == "" ? ", gestures shown: " : " ") + c.GetType().Name;
		foreach (GameObject g in EngineHost.Objects()) // the final chase's, at the top of the scene
			foreach (Component c in g.GetComponentsInChildren(typeof(MonoBehaviour)))
				if (g.transform.parent == null && c.gameObject == g && ((MonoBehaviour)c).enabled && Array.IndexOf(StageBuilder.Gestures, c.GetType().Name) >= 0) row += (row == "" ? ", gestures shown: " : " ") + c.GetType().Name;
		// the warning counts only while time is stopped
		if (Time.timeScale == 0 && GameObject.Find("/warning_background") != null) row += ", new game warning shown";
		if (GameObject.Find("/play") != null) row += ", play shown";
		GameObject[] stages = GameObject.FindGameObjectsWithTag("scene_item");
		Array.Reverse(stages);
		// every object tagged scene_item must carry button_create, or this throws; the stars
		// counted are children named star(Clone), the name Unity gives an instantiated copy
		foreach (GameObject stage in stages)
			if (((button_create)stage.GetComponent(typeof(button_create))).getStageOpen())
				row += ", " + stage.name + " open " + Array.FindAll(stage.GetComponentsInChildren(typeof(Transform)), t => t.name == "star(Clone)").Length + " stars";
		GameObject board = GameObject.Find("/UI/score_background/score_text");
		if (board != null) row += ", score " + ((score_text)board.GetComponent(typeof(score_text))).GetTotalPoint();
		GameObject story = GameObject.Find("/UI/story");
		if (story != null)
		{
			// the speaker talking: a line shown, not greyed by the other's turn
			story_total_manager talk = (story_total_manager)story.GetComponent(typeof(story_total_manager));
			foreach (character_temp_messenger speaker in talk.tark_manager)
			{
				Transform text = speaker.transform.FindChild("text");
				if (text.GetComponent<TextMesh>().text != "" && text.renderer.sharedMaterial != talk.story_texture_material)
					row += ", talk " + speaker.transform.FindChild("name").GetComponent<TextMesh>().text + ": " + text.GetComponent<TextMesh>().text;
			}
		}
		if (GameObject.Find("/UI/end_panel") != null) row += ", game over";
		GameObject item = GameObject.Find("/UI/item_effect");
		// a material named blank is the empty item picture and is not reported
		if (item != null && item.renderer.sharedMaterial.name != "blank")
			row += ", item " + item.renderer.sharedMaterial.name + (((item_running_time)item.GetComponent(typeof(item_running_time))).ItemUseJudgment() ? " running" : "");
		GameObject rival = GameObject.Find("enemy_character");
		if (rival != null) row += ", rival x " + rival.transform.position.x.ToString("F0");
		Console.WriteLine(what + ": state " + state + ", points " + points + ", time left " + left + ", x " + (character == null ? "-" : character.transform.position.x.ToString("F0")) + ", level " + Application.loadedLevelName + row);
	}
}
