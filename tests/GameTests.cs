/*
 * Exercises the game through Program: tests open a level, advance frames directly or through typed
 * commands, and check the timer, the loaded level, drawn GUI entries or object positions. The
 * theories take menu clicks and touch sequences from tables of data.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one after another.
public class GameTests {
	/// <summary>
	/// Single throws when no object or several objects carry the name, which fails the test.
	/// </summary>
	static GameObject Find(string name) => GameObject.all.Single(g => g.name == name);

	static timerScript Clock() {
		Program.Open("clock");
		Time.frameCount = 0;
		var clock = new GameObject("clock");
		clock.AddComponent(new GUIText());
		return clock.AddComponent(Program.Timer());
	}

	static void Frames(int count) {
		for (; count > 0; count--) Application.Frame();
	}

	[Fact]
	public void ClockCountsDownThenLoadsWinner() {
		var timer = Clock();
		// The timer is expected to be half gone after 750 frames and to hold its level through
		// frame 1500. Only on the next frame should it pause and load winner.
		Frames(750);
		Assert.Equal(15, timer.timeRemaining);
		Assert.Equal(50, timer.percent);
		Frames(750);
		Assert.Equal("clock", Application.loadedLevelName);
		Frames(1);
		Assert.True(timer.clockIsPaused);
		Assert.Equal("winner", Application.loadedLevelName);
	}

	[Fact]
	public void PausedClockStandsStill() {
		var timer = Clock();
		Frames(50);
		timer.PauseClock();
		Frames(50);
		// Fifty running frames cost one second, so the fifty paused frames add nothing and the
		// next fifty bring it to 27.
		Assert.Equal(29, timer.timeRemaining);
		timer.UnpauseClock();
		Frames(50);
		Assert.Equal(27, timer.timeRemaining);
	}

	[Fact]
	public void ShowTimeWritesMinutesAndSeconds() {
		var timer = Clock();
		timer.timeRemaining = 75.9f;
		timer.ShowTime();
		// 75.9 seconds shows as 1 minute and 15 whole seconds, so the fraction is dropped, not
		// rounded up to 16.
		Assert.Equal("1:15", timer.guiText.text);
	}

	/// <summary>
	/// Each row names the level opened, the clicked point and the level expected next. (10, 10) on
	/// title hits nothing, so title stays.
	/// </summary>
	[Theory]
	[InlineData("title", 350, 525, "game")]
	[InlineData("title", 650, 525, "Instructions")]
	[InlineData("title", 10, 10, "title")]
	[InlineData("Instructions", 385, 345, "game")]
	[InlineData("winner", 452, 485, "title")]
	[InlineData("winner", 912, 385, "credits")]
	[InlineData("end", 452, 485, "credits")]
	[InlineData("end", 612, 485, "game")]
	[InlineData("credits", 612, 485, "title")]
	public void MenuButtonsLoadTheirLevel(string level, int x, int y, string next) {
		Program.Open(level);
		Program.Command($"click {x} {y}");
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Fact]
	public void TitleClockRunsDownToWinner() {
		Time.frameCount = 3000;
		Program.Open("title");
		Program.Command("wait 0.02");
		Assert.Contains("texture \"rightSide\" (100, 50, 64, 64) rotated -360", GUI.drawn);
		Program.Command("wait 19.98");
		Assert.Equal("0:10", ((GUIText)Find("title").GetComponent(typeof(GUIText))).text);
		Assert.Contains(GUI.drawn, d => d.StartsWith("texture \"leftSide\"") && d.Contains("rotated"));
		Assert.Contains("texture \"blocker\" (100, 50, 64, 64)", GUI.drawn);
		Program.Command("wait 9.9");
		Assert.Equal("title", Application.loadedLevelName);
		Program.Command("wait 0.2");
		Assert.Equal("winner", Application.loadedLevelName);
	}

	[Fact]
	public void MouseMovesTheHands() {
		Program.Open("game");
		Program.Command("mouse 600");
		Assert.Equal(5, Find("hands").transform.position.x);
	}

	[Theory]
	[InlineData("Books :5", "winner", "book1", "book1", "book2", "book3", "book4", "book5")]
	[InlineData("Owies 0", "end", "footL", "footR", "footL")]
	public void TouchesEndTheGameOneSecondLater(string shown, string next, params string[] touches) {
		Program.Open("game");
		foreach (var name in touches) Program.Command("touch " + name);
		// Touched books are expected to be gone from the scene.
		Assert.DoesNotContain(GameObject.all, g => g.CompareTag("book") && touches.Contains(g.name));
		// At 0.98 seconds the final text is shown but the level is still game; 0.02 seconds more
		// switches it.
		Program.Command("wait 0.98");
		Assert.Contains(GameObject.all, g => (g.GetComponent(typeof(GUIText)) as GUIText)?.text == shown);
		Assert.Equal("game", Application.loadedLevelName);
		Program.Command("wait 0.02");
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Fact]
	public void FeetStompAndHandsBobOutOfStep() {
		Program.Open("game");
		Program.Command("wait 1.1");
		// The hands are expected out of step: one is low at 0.1 while the other is up at 0.25, and
		// they swap after another second.
		Assert.Equal((0.1f, 0.25f), (Find("handL").transform.position.y, Find("handR").transform.position.y));
		Program.Command("wait 1");
		Assert.Equal((0.25f, 0.1f), (Find("handL").transform.position.y, Find("handR").transform.position.y));
		var footL = Find("footL").transform.position;
		Assert.Equal(5, footL.y);
		Assert.InRange(footL.x, 1, 7);
		Assert.Equal(footL.x, (int)footL.x);
		Program.Command("wait 2");
		Assert.Equal(0, Find("footL").transform.position.y);
		Program.Command("wait 1");
		Assert.Equal(new Vector3(6, 0, 0), Find("footR").transform.position);
		Program.Command("wait 5");
		Assert.Equal(new Vector3(6, 6, 0), Find("footR").transform.position);
	}

	[Fact]
	public void BooksFallByTheirSpeedAndGrow() {
		Program.Open("game");
		Program.Command("wait 1");
		var book = Find("book3").transform;
		// Book3 starts at y 9 with speed 3, so one second of falling leaves it at 6.
		Assert.Equal(6, book.position.y, 3);
		Assert.InRange(book.position.x, 4 - 0.27f, 3.999f);
		Assert.Equal(0.19f, book.localScale.x, 3);
		Assert.Equal(0.19f, book.localScale.y, 3);
	}
}
