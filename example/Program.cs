// Plays the Unity engine's part: builds each scene, runs the frames and takes the player's input
// as typed commands, one a line.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Opens the title level, then treats each input line as one command and prints the scene after
	/// it. The loop ends when ReadLine returns null at the end of input.
	/// </summary>
	public static void Main() {
		Open("title");
		string line;
		while ((line = Console.ReadLine()) != null) {
			Command(line);
			Show();
		}
	}

	public static void Open(string level) {
		Application.levelBuilder = Build;
		Application.LoadLevel(level);
		// One frame runs after loading, so the scene printed next already reflects that frame.
		Application.Frame();
		Show();
	}

	public static void Command(string line) {
		// Removing empty entries lets repeated spaces pass. A blank line yields no words, so
		// FirstOrDefault gives null, no case matches and the usage line is printed.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			// Each case needs an exact word count. A wrong count, an unknown word, or a number
			// that float.Parse rejects all end at the usage line; the parse's FormatException is
			// swallowed below.
			switch (words.FirstOrDefault()) {
			case "click" when words.Length == 3:
				GUI.click = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
				Application.Frame();
				return;
			case "mouse" when words.Length == 2:
				// Only the x coordinate is set; the mouse's y keeps its previous value.
				Input.mousePosition.x = float.Parse(words[1]);
				Application.Frame();
				return;
			case "wait" when words.Length == 2:
				// Seconds become frames by dividing by Time.deltaTime and rounding. With a
				// deltaTime of 0.02, wait 0.98 runs 49 frames, and a zero or negative wait runs
				// none.
				for (int frames = (int)Math.Round(float.Parse(words[1]) / Time.deltaTime); frames > 0; frames--) Application.Frame();
				return;
			case "touch" when words.Length == 2:
				// When no object has that name, or it has no Collider2D, or there is no hands
				// object, the miss is printed. Otherwise the hands get OnTriggerEnter2D with that
				// collider.
				var col = GameObject.all.FirstOrDefault(g => g.name == words[1])?.GetComponent(typeof(Collider2D));
				var hands = GameObject.all.FirstOrDefault(g => g.name == "hands");
				if (col == null || hands == null) Console.WriteLine("nothing to touch: " + words[1]);
				else hands.SendMessage("OnTriggerEnter2D", col);
				return;
			}
		} catch (FormatException) { }
		Console.WriteLine("commands: click X Y, mouse X, wait S, touch NAME");
	}

	static void Show() {
		Console.WriteLine("level " + Application.loadedLevelName);
		foreach (var g in GameObject.all)
			Console.WriteLine($"  {g.name} {g.transform.position}" + (g.GetComponent(typeof(GUIText)) is GUIText t ? $" \"{t.text}\"" : ""));
		foreach (var d in GUI.drawn) Console.WriteLine("  " + d);
	}

	public static timerScript Timer() {
		// The five textures are blank and 64 by 64, and their names are what the drawn GUI entries
		// show.
		Texture2D Blank(string name) => new Texture2D(64, 64) { name = name };
		return new timerScript { clockFG = Blank("clockFG"), back = Blank("back"), leftSide = Blank("leftSide"), rightSide = Blank("rightSide"), blocker = Blank("blocker") };
	}

	static GameObject Make(string name, float x, float y, string tag, params Component[] parts) {
		var go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, y, 0);
		foreach (var part in parts) go.AddComponent(part);
		return go;
	}

	static void Build(string level) {
		// Every level but game gets a single object named after the level. Any unlisted name,
		// credits included, falls to the default arm and gets a credits component.
		if (level != "game") {
			Make(level, 0, 0, "Untagged", level switch {
				"title" => new Component[] { new GUIText(), Timer(), new TitleScript() },
				"Instructions" => new Component[] { new InstructionsScript() },
				"winner" => new Component[] { new AudioSource(), new WinnerScript { audioClips = new[] { new AudioClip { name = "cheer" } } } },
				"end" => new Component[] { new endScript() },
				_ => new Component[] { new credits() },
			});
			return;
		}
		// The same two GUIText instances are shown on their own objects and handed to HandsScript
		// as hitCount and health.
		GUIText books = new GUIText(), owies = new GUIText();
		Make("books", 0, 7, "Untagged", books);
		Make("owies", 7, 7, "Untagged", owies);
		var clips = new[] { new AudioClip { name = "hallway" }, new AudioClip { name = "owie" } };
		Make("hands", 4, 0.2f, "Untagged", new AudioSource(), new HandsScript { audioClips = clips, hitCount = books, health = owies }, new mouseFollow());
		Make("handL", 3, 0.1f, "Untagged", new crawlL());
		Make("handR", 5, 0.1f, "Untagged", new crawlR());
		Make("footL", 4, 0, "legL", new Collider2D(), new stompL());
		Make("footR", 6, 6, "legL", new Collider2D(), new stompR());
		// Book i starts at x i+1 and y 6+i with speed i, so book3 starts at (4, 9).
		for (int i = 1; i <= 5; i++) Make("book" + i, i + 1, 6 + i, "book", new Collider2D(), new fallingObjects { speed = i });
	}
}
