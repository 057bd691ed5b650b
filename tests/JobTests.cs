/*
 * Plays the game through Program.Command as a player would, one typed line at a time, and checks
 * scene names, texts, textures, tags and saved prefs after each step. The static constructor fills
 * the build list once. The instance constructor resets CurrentLevel, TotalScore and the quit flag,
 * because PlayerPrefs and Engine keep static state from test to test. Each test opens its scene
 * first, with Engine.Load or a load command, so no test depends on where another one stopped.
 * Waits are given in seconds and run as frames of 0.02 s.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// Register appends to the static build list on each call, so it runs here once for the whole
	/// class.
	/// </summary>
	static JobTests()
	{
		Program.Register();
	}

	/// <summary>
	/// xUnit makes a new instance for each test, so this reset runs before every test.
	/// </summary>
	public JobTests()
	{
		PlayerPrefs.SetInt("CurrentLevel", 0);
		PlayerPrefs.SetInt("TotalScore", 0);
		Engine.quit = false;
	}

	static void Run(params string[] lines)
	{
		foreach (var line in lines)
			Program.Command(line);
	}

	static string Scene => Application.loadedLevelName;

	static string Text(string name) => ((TextMesh) GameObject.Find(name).GetComponent(typeof(TextMesh))).text;

	static string Look(GameObject obj) => ((Renderer) obj.GetComponent(typeof(Renderer))).material.mainTexture.name;

	static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);

	[Fact]
	public void LoadingScreenOpensTheMenuAfterThreeSeconds()
	{
		Engine.Load(0);
		// 2.9 s is 145 frames and 0.2 s adds 10 more, so the menu must open between frame 145 and
		// frame 155, near 3 s.
		Run("wait 2.9");
		Assert.Equal("SceneLoading", Scene);
		Run("wait 0.2");
		Assert.Equal("SceneMenu", Scene);
	}

	[Fact]
	public void MenuButtonsOpenTheirScenesAndTheClickSoundGoes()
	{
		// A load command also sets timeScale to 1 and steps one frame, so Start has run before the
		// click.
		Run("load SceneMenu", "click Play");
		Assert.Equal("SceneChoosePack", Scene);
		Run("load SceneMenu", "click Options");
		Assert.Equal("SceneOptions", Scene);
		Run("click Back");
		Assert.Equal("SceneMenu", Scene);
		Run("click Exit");
		Assert.True(Engine.quit);
		Engine.quit = false;
		// After Exit, the click-sound clone is still present at 4.9 s and gone by 5.1 s.
		Run("wait 4.9");
		Assert.NotNull(GameObject.Find("ClickSound(Clone)"));
		Run("wait 0.2");
		Assert.Null(GameObject.Find("ClickSound(Clone)"));
		Run("click Exit", "key escape");
		Assert.Null(GameObject.Find("ClickSound(Clone)"));
	}

	[Fact]
	public void OptionsPlayAndEscapeOpenPackChoice()
	{
		Run("load SceneOptions", "click Play");
		Assert.Equal("SceneChoosePack", Scene);
		Run("load SceneOptions", "key escape");
		Assert.Equal("SceneChoosePack", Scene);
	}

	[Fact]
	public void OnlyTheFirstPackOpensItsLevels()
	{
		// Pack 2 leaves the scene unchanged but still makes a click-sound clone.
		Run("load SceneChoosePack", "click Level Pack 2");
		Assert.Equal("SceneChoosePack", Scene);
		Assert.NotNull(GameObject.Find("ClickSound(Clone)"));
		Run("click Level Pack 1");
		Assert.Equal("ScenePack1", Scene);
		Run("load SceneChoosePack", "key escape");
		Assert.Equal("SceneMenu", Scene);
	}

	[Fact]
	public void LevelListUnlocksUpToTheSavedLevel()
	{
		// With CurrentLevel 3, buttons 1 and 2 show the unlocked texture and button 3 stays
		// locked.
		PlayerPrefs.SetInt("CurrentLevel", 3);
		Run("load ScenePack1");
		Assert.Equal("unlocked", Look(GameObject.Find("1")));
		Assert.Equal("unlocked", Look(GameObject.Find("2")));
		Assert.Equal("locked", Look(GameObject.Find("3")));
		Run("click 3");
		Assert.Equal("ScenePack1", Scene);
		// Console output is redirected to catch what Restart prints, then restored so that later
		// output still reaches the console.
		var (log, before) = (new StringWriter(), Console.Out);
		Console.SetOut(log);
		Run("click Restart");
		Console.SetOut(before);
		Assert.Equal("3", log.ToString().Trim());
		// Level n is at build index n + 1, so button 2 opens index 3.
		Run("click 2");
		Assert.Equal(3, Application.loadedLevel);
		PlayerPrefs.SetInt("CurrentLevel", 0);
		Run("load ScenePack1", "click Continue");
		Assert.Equal(2, Application.loadedLevel);
		Run("load ScenePack1", "key escape");
		Assert.Equal("SceneMenu", Scene);
	}

	[Fact]
	public void TapScoresUsesATouchAndGrowsTheSphere()
	{
		// The tap at (0, 1.5) hits the red sphere. Two frames later, score is 5, one of the two
		// touches is left, and a green clone stands in its place.
		Run("load Level1", "click 0 1.5", "wait 0.04");
		Assert.Equal("Score: 5", Text("Score"));
		Assert.Equal("Touches Left : 1", Text("TouchesLeft"));
		Assert.Equal("Level : 1", Text("Level"));
		Assert.Equal("green(Clone)", Engine.At(0, 1.5f).name);
		((lvl_Check) GameObject.Find("GameObject").GetComponent(typeof(lvl_Check))).touchesAllowed = 0;
		// With touchesAllowed forced to 0, the tap still adds 5, but all three spheres remain and
		// no bullet appears.
		Run("click 0 0", "wait 0.04");
		Assert.Equal("Score: 10", Text("Score"));
		Assert.Equal(3, Tagged("Sphere").Length);
		Assert.Empty(Tagged("Bullet"));
	}

	[Fact]
	public void BurstSendsFourProjectilesThatHitGrowAndLeave()
	{
		Run("load Level1", "click 0 0", "wait 0.1");
		// Positions are rounded to one decimal and sorted, so the order of tagged objects does not
		// matter. After five frames, each of the four bullets is 0.5 from the burst sphere along
		// one axis.
		var ways = Tagged("Bullet").Select(b => (MathF.Round(b.transform.position.x, 1), MathF.Round(b.transform.position.y, 1)));
		Assert.Equal(new[] { (-0.5f, 0f), (0f, -0.5f), (0f, 0.5f), (0.5f, 0f) }, ways.OrderBy(w => w).ToArray());
		Run("wait 0.2");
		Assert.Equal("Score: 20", Text("Score"));
		Assert.Equal("green(Clone)", Assert.Single(Tagged("Sphere")).name);
		Assert.Equal(6, Tagged("Bullet").Length);
		// Bullets remain 11 s later and are all gone by 12.5 s.
		Run("wait 11");
		Assert.NotEmpty(Tagged("Bullet"));
		Run("wait 1.5");
		Assert.Empty(Tagged("Bullet"));
	}

	[Fact]
	public void WinSavesProgressAndOpensTheNextLevel()
	{
		// Bursting the green at (0, 0) and then tapping (0, 1.5) wins. CurrentLevel becomes 3, the
		// build index of level 2, and TotalScore becomes 25.
		Run("load Level1", "click 0 0", "wait 0.5", "click 0 1.5", "wait 0.04");
		Assert.NotNull(GameObject.Find("WinBox(Clone)"));
		Assert.Equal(3, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.Equal(25, PlayerPrefs.GetInt("TotalScore"));
		Run("click Next");
		Assert.Equal(3, Application.loadedLevel);
		PlayerPrefs.SetInt("CurrentLevel", 10);
		Run("load Level1", "click 0 0", "wait 0.5", "click 0 1.5", "wait 0.04");
		// A win on level 1 leaves a higher saved CurrentLevel of 10 unchanged.
		Assert.Equal(10, PlayerPrefs.GetInt("CurrentLevel"));
		// Level41 is build index 42. After a win, the scene stays there for 4.9 s and the menu
		// opens by 5.1 s.
		Run("load Level41", "click 0 0", "wait 0.5", "click 0 1.5", "wait 4.9");
		Assert.Equal(42, Application.loadedLevel);
		Assert.Null(GameObject.Find("WinBox(Clone)"));
		Run("wait 0.2");
		Assert.Equal("SceneMenu", Scene);
	}

	[Fact]
	public void LoseRestoresTheScoreAndRetryReloads()
	{
		PlayerPrefs.SetInt("TotalScore", 50);
		Run("load Level1", "click -1.5 0", "click 0 0", "wait 11");
		Assert.Null(GameObject.Find("LoseBox(Clone)"));
		// TotalScore is 50 plus 15 before the lose box shows, then drops back to 50 once the box
		// appears.
		Assert.Equal(65, PlayerPrefs.GetInt("TotalScore"));
		Run("wait 2");
		Assert.NotNull(GameObject.Find("LoseBox(Clone)"));
		Assert.Equal(50, PlayerPrefs.GetInt("TotalScore"));
		Run("click Retry", "wait 0.02");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(3, Tagged("Sphere").Length);
	}

	[Fact]
	public void PauseFreezesTimeUntilClosed()
	{
		PlayerPrefs.SetInt("TotalScore", 40);
		Run("load Level1", "click 0 0", "key escape", "wait 0.1");
		// Pause sets timeScale to 0, so deltaTime is 0 and Step skips contacts. The captured
		// positions therefore stay the same through a second of frames.
		var frozen = Tagged("Bullet").Select(b => b.transform.position).ToArray();
		Run("click 0 1.5", "wait 1");
		Assert.Equal(frozen, Tagged("Bullet").Select(b => b.transform.position));
		Assert.Equal("Score: 45", Text("Score"));
		Run("key escape", "wait 0.1");
		Assert.Null(GameObject.Find("PauseBox(Clone)"));
		Assert.NotEqual(frozen, Tagged("Bullet").Select(b => b.transform.position));
		Run("key escape", "wait 0.02", "click Resume", "wait 0.02");
		Assert.Null(GameObject.Find("PauseBox(Clone)"));
		Assert.Equal(1f, Time.timeScale);
		Run("key escape", "wait 0.02", "click Restart");
		Assert.Equal(40, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(2, Application.loadedLevel);
		Run("wait 0.02", "key escape", "wait 0.02", "click LevelList");
		Assert.Equal("ScenePack1", Scene);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RandomBoardPlacesPiecesAndTapsStepThemToABurst()
	{
		script_Instantiate board;
		do
		{
			Run("load ScenePuzzle");
			board = (script_Instantiate) GameObject.Find("Board").GetComponent(typeof(script_Instantiate));
		}
		while (!Tagged("Sphere").Any(piece => piece.name == "red(Clone)"));
		// Cell c is at row c / 5 and column c % 5. Index 4 selects the null entry of Sphere, so
		// those cells are empty.
		var cells = Enumerable.Range(0, 25).Where(cell => board.SphereGrid[cell / 5, cell % 5] != 4).ToArray();
		Assert.Equal(cells.Length, Tagged("Sphere").Length);
		foreach (var cell in cells)
			Assert.Equal(board.Sphere[board.SphereGrid[cell / 5, cell % 5]].name + "(Clone)", Engine.At(-3 + cell % 5 * 1.5f, 3.5f - cell / 5 * 1.5f).name);
		var red = Tagged("Sphere").First(piece => piece.name == "red(Clone)").transform.position;
		var at = red.x + " " + red.y;
		// Each tap on the red cell changes it to the next colour. The fourth tap, on green, makes
		// four bullets.
		foreach (var next in new[] { "yellow(Clone)", "blue(Clone)", "green(Clone)" })
		{
			Run("click " + at);
			Assert.Equal(next, Engine.At(red.x, red.y).name);
		}
		Run("click " + at);
		Assert.Equal(4, Tagged("Bullet").Length);
		Run("key escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void DotBoardLaysOutSixtyFourDots()
	{
		Run("load SceneDots");
		var board = GameObject.Find("Board");
		var dots = (DotPosition) board.GetComponent(typeof(DotPosition));
		for (var row = 0; row < 8; row++)
			for (var column = 0; column < 8; column++)
			{
				// Row 0, column 0 is at (-5.3, 4.33). The 0.01 tolerance absorbs float error from
				// 1.67 × (row + 1).
				var dot = Engine.scene.Single(obj => obj.name.StartsWith("Dot") && MathF.Abs(obj.transform.position.x - (-5.3f + 1.5f * column)) < 0.01f && MathF.Abs(obj.transform.position.y - (6 - 1.67f * (row + 1))) < 0.01f);
				Assert.Equal(dots.Sphere2[dots.SphereGrid[row, column]].name + "(Clone)", dot.name);
			}
		Run("click Board", "wait 0.02");
		Assert.Null(GameObject.Find("Board"));
		dots.x = dots.y = 0;
		dots.LetterChoice(5);
		Assert.Equal(32, dots.LetterGroup1);
		dots.LetterChoice(4);
		Assert.Equal(31, dots.LetterGroup1);
	}

	[Fact]
	public void ArrowButtonSpawnsAHiddenArrowThatCanBeShown()
	{
		Run("load SceneDots", "click Arrow");
		var arrow = GameObject.Find("BlueArrow(Clone)");
		Assert.Equal(GameObject.Find("Arrow").transform.position, arrow.transform.position);
		// Quaternion equality compares fields exactly, which holds here because both sides come
		// from the same Euler call.
		Assert.Equal(Quaternion.Euler(38, 270, 90), arrow.transform.rotation);
		var look = (Renderer) arrow.GetComponent(typeof(Renderer));
		Assert.False(look.enabled);
		((Blue_Arrow_Play) arrow.GetComponent(typeof(Blue_Arrow_Play))).enableArrow();
		Assert.True(look.enabled);
	}
}
