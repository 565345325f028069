/*
 * Drives the example's levels through Program.Run, the same command parser the console reads, and
 * checks labels, animator bools, colliders, positions and printed lines. Load resets the statics a
 * test relies on (output writer, quit flag, time scale, tutorial flag), then registers and loads a
 * level, because Engine and the game scripts keep their state in static fields and tests run one
 * at a time. Label, Bool and CubeX reach objects through GameObject.Find, which returns only
 * active objects, so a test asserts null on a path to see that something is hidden. Count searches
 * everything the test has printed: level loads, sounds and refused taps.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads a level of the example and drives it with the example's commands.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new GameTests for each test, so every test gets an empty writer, and Load
	/// points Engine.output at it; Count then sees only that test's lines.
	/// </summary>
	StringWriter output = new StringWriter();

	void Load (string level, bool tutorialOff = false)
	{
		Engine.output = output;
		Engine.quit = false;
		Time.timeScale = 1;
		tutorial.tutorial_off = tutorialOff;
		// Engine.Load finds the level by name in Engine.levels, so Register must come first; an
		// unknown name gives index -1 and the list lookup throws.
		Levels.Register();
		Engine.Load(level);
	}

	static void Run (params string[] lines)
	{
		foreach (string l in lines) Program.Run(l);
	}

	/// <summary>
	/// Throws when the object is hidden, since Find then returns null; use it only on active
	/// objects.
	/// </summary>
	static string Label (string path) { return GameObject.Find(path).GetComponent<UILabel>().text; }

	static bool Bool (string path, string name)
	{
		bool b;
		// An animator bool that was never set reads as false, because TryGetValue leaves b at its
		// default.
		GameObject.Find(path).GetComponent<Animator>().bools.TryGetValue(name, out b);
		return b;
	}

	static float CubeX () { return GameObject.Find("cartoon/Cube").transform.localPosition.x; }

	/// <summary>
	/// Matches whole lines after Trim, which also drops the carriage return a Windows newline
	/// leaves; so "level cartoon" does not count "level cartoon 1".
	/// </summary>
	int Count (string line) { return output.ToString().Split('\n').Count(l => l.Trim() == line); }

	[Fact]
	public void MenuShowsCaptions ()
	{
		Load("menu");
		Assert.Equal(Words.player1, Label("UI Root/1 player"));
		Assert.Equal(Words.player2, Label("UI Root/2 players"));
		Assert.Equal(Words.left_hand, Label("UI Root/left hand"));
		Assert.Equal(Words.right_hand, Label("UI Root/right hand"));
	}

	[Fact]
	public void EscapeLeavesADuelForTheMenuAndQuitsThere ()
	{
		Load("cartoon 1");
		// A key lasts one frame: Engine.Frame clears keys after Update, so each key command is one
		// press.
		Run("key escape");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.False(Engine.quit);
		Run("key escape");
		Assert.True(Engine.quit);
		Assert.Equal(1, Count("quit"));
	}

	[Fact]
	public void PlayRevealsTheModeButtons ()
	{
		Load("menu");
		Run("tap UI Root/2 players");
		Assert.Equal("menu", Application.loadedLevelName);
		// After the first tap, play can no longer be tapped, so the second tap prints the refusal
		// and runs no frame.
		Run("tap UI Root/play", "tap UI Root/play");
		Assert.Equal(1, Count("nothing to tap at UI Root/play"));
		Assert.True(GameObject.Find("UI Root/1 player").GetComponent<BoxCollider>().enabled);
		Assert.NotNull(GameObject.Find("UI Root/2 players").animation.playing);
		Run("tap UI Root/2 players");
		Assert.Equal("cartoon", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("2 players", "cartoon")]
	[InlineData("left hand", "cartoon 1")]
	[InlineData("right hand", "cartoon 2")]
	public void ModeButtonLoadsItsLevelWithTheRoundCleared (string button, string level)
	{
		Load("menu", true);
		// Set to true first, so the assert proves the loaded duel clears them; back's Start sets
		// all three to false.
		back.player1 = back.player2 = back.bot_start = true;
		Run("tap UI Root/play", "tap UI Root/" + button);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.False(back.player1 || back.player2 || back.bot_start);
		// The same x as after close_tut in the next test, where it is -5.45 while the tutorial
		// shows.
		Assert.Equal(14.52742f, CubeX());
	}

	[Fact]
	public void TutorialShowsOnLoadAndPlayStartsTheRound ()
	{
		Load("cartoon 1");
		Assert.Equal(Words.wait2, Label("UI Root/tutorial/Label2"));
		Assert.Equal(Words.play, Label("UI Root/tutorial/play_label"));
		Assert.Null(GameObject.Find("UI Root/swipe1"));
		Assert.Equal(-5.45f, CubeX());
		Run("tap UI Root/tutorial/close_tut");
		Assert.Null(GameObject.Find("UI Root/tutorial"));
		Assert.NotNull(GameObject.Find("UI Root/swipe1"));
		Assert.Null(GameObject.Find("UI Root/swipe2"));
		Assert.Equal(14.52742f, CubeX());
		Assert.True(tutorial.tutorial_off);
		Assert.True(back.bot_start);
	}

	[Fact]
	public void TutorialPagesTurnWithATwoSecondLock ()
	{
		Load("cartoon");
		// wait 2 runs Math.Round(2 / 0.02) = 100 frames; on the first page arrow1 leaves the text
		// as it was, and the next arrow1 tap is refused.
		Run("tap UI Root/tutorial/arrow1", "wait 2");
		Assert.Equal(Words.wait2, Label("UI Root/tutorial/Label2"));
		Run("tap UI Root/tutorial/arrow1");
		Assert.Equal(1, Count("nothing to tap at UI Root/tutorial/arrow1"));
		Run("tap UI Root/tutorial/arrow2", "tap UI Root/tutorial/arrow2");
		Assert.Equal(Words.wait2_1, Label("UI Root/tutorial/Label2"));
		Assert.Equal("btn_close 1", GameObject.Find("UI Root/tutorial/arrow2").GetComponent<UISprite>().spriteName);
		// 1.6 s is 80 frames; with the 0.4 s after it, the 2 s lock has passed before arrow2 turns
		// the next page.
		Run("wait 1.6");
		Assert.True(Bool("CowboyTest", "prepare"));
		Run("wait 0.4", "tap UI Root/tutorial/arrow2");
		Assert.Equal(Words.wait2_2, Label("UI Root/tutorial/Label2"));
		Assert.True(GameObject.Find("UI Root/tutorial/finger2").GetComponent<UISprite>().enabled);
		Run("wait 2", "tap UI Root/tutorial/arrow2", "wait 1.1");
		Assert.False(GameObject.Find("UI Root/tutorial/arrow2").GetComponent<BoxCollider>().enabled);
		Assert.Equal(new Vector3(-180, -235, 0), GameObject.Find("UI Root/tutorial/close_tut").transform.localPosition);
		Run("wait 1", "tap UI Root/tutorial/arrow1", "wait 2", "tap UI Root/tutorial/arrow1");
		Assert.Equal(Words.wait2_1, Label("UI Root/tutorial/Label2"));
		Run("wait 2", "tap UI Root/tutorial/arrow1");
		Assert.Equal(Words.wait2, Label("UI Root/tutorial/Label2"));
		Assert.False(GameObject.Find("UI Root/tutorial/finger1").GetComponent<UISprite>().enabled);
	}

	[Fact]
	public void TutorialReplayReloadsTheLevelWithTheTutorial ()
	{
		Load("cartoon 2", true);
		Run("tap UI Root/tutrep");
		// One line comes from Load and one from the reload, which Application.LoadLevel defers to
		// the end of the frame through Engine.pending.
		Assert.Equal(2, Count("level cartoon 2"));
		Assert.False(tutorial.tutorial_off);
		Assert.Equal(-5.45f, CubeX());
	}

	[Fact]
	public void EachPlayerDrawsOncePerRound ()
	{
		Load("cartoon");
		Run("tap UI Root/tutorial/close_tut", "tap UI Root/swipe1", "tap UI Root/swipe1", "tap UI Root/swipe2");
		Assert.True(Bool("Cowboy1", "prepare") && Bool("Cowboy_2", "prepare"));
		// This is the same colour that SetActiveColor gives in ButtonHighlightsAndGoesBack.
		Assert.Equal(new Color(0, 255, 0, 255), GameObject.Find("UI Root/swipe1").GetComponent<UISprite>().color);
		Assert.Equal(1, Count("sound rascheh1"));
		Assert.Equal(1, Count("sound rascheh2"));
	}

	[Fact]
	public void TwoPlayerDuelTheFirstDrawnShotWinsAndOnceMorePlaysAgain ()
	{
		Load("cartoon");
		Run("tap UI Root/tutorial/close_tut", "tap UI Root/fire1", "wait 2");
		// Tapping fire1 before any swipe plays no shoot1 sound in the 2 s after.
		Assert.Equal(0, Count("sound shoot1"));
		Run("tap UI Root/swipe1", "tap UI Root/swipe2", "tap UI Root/fire1", "tap UI Root/fire2", "wait 2");
		Assert.Equal(Words.win1, Label("UI Root/start_label"));
		Assert.Equal(Words.once_more, Label("UI Root/finish_label"));
		Assert.True(Bool("Cowboy_2", "dead"));
		Assert.False(Bool("Cowboy1", "dead"));
		Assert.Equal(1, Count("sound shoot1"));
		Assert.Equal(1f, Time.timeScale);
		Run("tap UI Root/finish_label", "tap UI Root/tutorial/close_tut", "tap UI Root/swipe2", "tap UI Root/fire2", "wait 2");
		Assert.Equal(2, Count("level cartoon"));
		Assert.Equal(Words.win2, Label("UI Root/start_label"));
		Assert.True(Bool("Cowboy1", "dead"));
	}

	[Theory]
	[InlineData("cartoon 1", "swipe1", "fire1", "Cowboy1", "Cowboy_2")]
	[InlineData("cartoon 2", "swipe2", "fire2", "Cowboy_2", "Cowboy1")]
	public void BotDuelTheBotWinsAloneAndHoldsFireOnceTheHumanShoots (string level, string swipe, string fire, string human, string bot)
	{
		Load(level);
		Run("tap UI Root/tutorial/close_tut", "wait 0.5");
		// 0.5 s is 25 frames; by then exactly one coroutine owned by the human's fire object is
		// running.
		Assert.Equal(1, Engine.routines.Count(r => r.owner.gameObject.name == fire));
		Run("wait 3.5");
		Assert.Equal(Words.you_lose, Label("UI Root/start_label"));
		Assert.True(Bool(human, "dead"));
		Run("tap UI Root/" + swipe, "tap UI Root/" + fire, "wait 1");
		Assert.Equal(1, Count("sound shoot1"));
		Run("tap UI Root/finish_label", "tap UI Root/tutorial/close_tut", "tap UI Root/" + swipe, "tap UI Root/" + fire, "wait 4");
		Assert.Equal(Words.you_win, Label("UI Root/start_label"));
		Assert.True(Bool(bot, "dead"));
		Assert.False(Bool(human, "dead"));
		Assert.Equal(2, Count("sound shoot1"));
	}

	[Theory]
	[InlineData("block1", "block2", "swipe2", "fire2")]
	[InlineData("block2", "block1", "swipe1", "fire1")]
	public void TappingABlockLosesAndShutsTheOtherSide (string block, string other, string swipe, string fire)
	{
		Load("cartoon");
		Run("tap UI Root/tutorial/close_tut", "tap UI Root/" + block);
		// Any of the three texts is accepted, so the test holds whichever the label showed when
		// the block was tapped.
		Assert.Contains(Label("UI Root/start_label"), new[] { Words.wait1, Words.wait2, Words.wait3 });
		Assert.Equal(Words.once_more, Label("UI Root/finish_label"));
		Run("tap UI Root/" + other, "tap UI Root/" + swipe, "tap UI Root/" + fire, "wait 2");
		// Levels.Obj names each clip after its field, so this line is one play of a clip field
		// named lose.
		Assert.Equal(1, Count("sound lose"));
		Assert.Equal(0, Count("sound shoot1"));
	}

	[Fact]
	public void LoadingDotsSpin ()
	{
		Load("menu");
		// 315 right after load and 225 after 0.2 s, which is 10 frames: a change of 90 degrees,
		// with the stub's Rotate keeping angles in 0 to 360.
		Assert.Equal(315f, GameObject.Find("UI Root/loading").transform.localRotation.z);
		Run("wait 0.2");
		Assert.Equal(225f, GameObject.Find("UI Root/loading").transform.localRotation.z);
	}

	[Theory]
	[InlineData(1280, 720, 5.76f)]
	[InlineData(800, 800, 7.68f)]
	public void SplashCameraFitsTheArt (int width, int height, float size)
	{
		// The size is read right after Load, so the camera is fitted while the menu loads, in
		// Awake or Start.
		Screen.width = width;
		Screen.height = height;
		Load("menu");
		// Compared to 3 decimal places; 5.76 = 10.24 × 720/1280 and 7.68 = 15.36 / 2, from half
		// the background sprite's width and height.
		Assert.Equal(size, GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize, 3);
	}

	[Fact]
	public void ButtonHighlightsAndGoesBack ()
	{
		Load("menu");
		Run("send SetActiveColor UI Root/play");
		Assert.Equal(new Color(0, 255, 0, 255), GameObject.Find("UI Root/play").GetComponent<UISprite>().color);
		Run("send SetBaseColor UI Root/play");
		Assert.Equal(new Color(1, 1, 1, 1), GameObject.Find("UI Root/play").GetComponent<UISprite>().color);
	}
}
