// The start: does the engine's part for the stand-in engine in stubs/. It registers the build list,
// building each scene's objects from the project's scripts, loads build index 0 and takes typed
// commands, one a line: click NAME, click X Y, key escape, wait SECONDS, show, load NAME, quit.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Register();
		Engine.Load(0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var rest = string.Join(" ", words.Skip(1));
		switch (words.FirstOrDefault())
		{
			case "click":
				var target = words.Length == 3 && float.TryParse(words[1], out var x) && float.TryParse(words[2], out var y)
					? Engine.At(x, y) : GameObject.Find(rest);
				if (target == null)
					Console.WriteLine("Nothing to click at " + rest);
				else
					Engine.Step(target);
				break;
			case "key":
				Engine.Step(pressed: Enum.Parse<KeyCode>(rest, true));
				break;
			case "wait":
				for (var frame = 0; frame < Math.Round(float.Parse(rest) / Engine.frameTime) && !Engine.quit; frame++)
					Engine.Step();
				break;
			case "show":
				Console.WriteLine("Scene " + Application.loadedLevel + " " + Application.loadedLevelName);
				foreach (var obj in Engine.scene)
				{
					var text = (TextMesh) obj.GetComponent(typeof(TextMesh));
					var look = (Renderer) obj.GetComponent(typeof(Renderer));
					Console.WriteLine("  " + obj.name + " [" + obj.tag + "] " + obj.transform.position
						+ (look?.material.mainTexture != null ? " texture " + look.material.mainTexture.name : "")
						+ (text != null ? " \"" + text.text + "\"" : "") + (look?.enabled == false ? " hidden" : ""));
				}
				break;
			case "load":
				var index = Engine.buildList.FindIndex(entry => entry.name == rest);
				if (index < 0)
					Console.WriteLine("No scene named " + rest);
				else
				{
					Time.timeScale = 1;
					Engine.Load(index);
					Engine.Step();
				}
				break;
			case "quit":
				Application.Quit();
				break;
		}
	}

	/// <summary>
	/// The build list: 0 SceneLoading, 1 SceneMenu, 2 to 42 the levels 1 to 41, 43 SceneChoosePack,
	/// 44 SceneOptions, 45 ScenePack1, 46 ScenePuzzle, 47 SceneDots. Prefabs are objects kept out
	/// of the scene; missing art is a blank texture with a name.
	/// </summary>
	public static void Register()
	{
		var click = new GameObject("ClickSound", new DestroyAudio());
		Scene("SceneLoading", () => Place(0, 0, "Loading", new LoadingScreen()));
		Scene("SceneMenu", () =>
		{
			Button(0, 1, "Play", new MainMenuButtons { PlaySound = click }).tag = "btnPlay";
			Button(0, 0, "Options", new MainMenuButtons { PlaySound = click }).tag = "btnOptions";
			Button(0, -1, "Exit", new MainMenuButtons { PlaySound = click }).tag = "btnExit";
			Place(0, -3, "Chartboost", new ChartboostPersistentObject());
		});
		for (var level = 1; level <= 41; level++)
			Scene("Level" + level, () =>
			{
				Check(2);
				Place(-4, 5, "Score", new TextMesh(), new script_txtScore());
				Place(0, 5, "TouchesLeft", new TextMesh(), new txtTouchesLeft());
				Place(4, 5, "Level", new TextMesh(), new script_FindLevel());
				var pop = new GameObject("BubbleSound", new DestroyAudio());
				// Two greens in line, where the burst of one bursts the other, and a red one in
				// the line of the second; tapping both greens wastes a touch.
				Put(Green(click), -1.5f, 0);
				Put(Green(click), 0, 0);
				Put(Sphere("red", new script_Sphere { NextSphere = Green(click), sound_bubble = pop, textureMove = Blink("red"), textureUpdateTime = 0.1f }), 0, 1.5f);
			});
		Scene("SceneChoosePack", () =>
		{
			Button(-1, 0, "Level Pack 1", new scriptPackSelect { PlaySound = click });
			Button(1, 0, "Level Pack 2", new scriptPackSelect { PlaySound = click });
		});
		Scene("SceneOptions", () =>
		{
			Button(0, 0, "Back", new MainMenuButtons { PlaySound = click }).tag = "btnOptions";
			Button(0, -1, "Play", new btnOptions { PlaySound = click }).tag = "btnPlay";
		});
		Scene("ScenePack1", () =>
		{
			// The continue button starts first, so that a fresh save unlocks level 1.
			Button(-2, -6, "Continue", new script_PuzzleLoadLevel());
			for (var n = 1; n <= 41; n++)
				Button((n - 1) % 7 * 1.5f - 4.5f, 4 - (n - 1) / 7 * 1.5f, n.ToString(), new Renderer { material = { mainTexture = Art("locked") } },
					new script_LevelSelect { showTexture = new[] { Art("unlocked") }, PlaySound = click });
			Button(2, -6, "Restart", new Restart());
		});
		Scene("ScenePuzzle", () =>
		{
			Check(10);
			var blue = Sphere("blue", new script_Blue { NextSphere = Green(click) });
			var yellow = Sphere("yellow", new script_Yellow { NextSphere = blue });
			var red = Sphere("red", new script_Red { NextSphere = yellow });
			Place(0, 0, "Board", new script_Instantiate { Sphere = new[] { red, yellow, blue, Green(click), null } }, new script_Puzzle())
				.transform.rotation = Quaternion.Euler(270, 0, 0);
		});
		Scene("SceneDots", () =>
		{
			var dots = Enumerable.Range(1, 3).Select(n => new GameObject("Dot" + n, new Renderer { material = { mainTexture = Art("dot" + n) } })).ToArray();
			Button(-8, 6, "Board", new DotPosition { Sphere2 = dots });
			var arrow = new GameObject("BlueArrow", new Renderer { enabled = false, material = { mainTexture = Art("arrow") } }, new Blue_Arrow_Play());
			Button(8, 0, "Arrow", new arrow1 { BlueArrow = arrow });
		});
	}

	static void Scene(string name, Action build) => Engine.buildList.Add((name, build));

	static Texture2D Art(string name) => new Texture2D { name = name };

	static Texture2D[] Blink(string look) => new[] { Art(look), Art(look + "_blink") };

	static GameObject Put(GameObject obj, float x, float y)
	{
		obj.transform.position = new Vector3(x, y, 0);
		Engine.Add(obj);
		return obj;
	}

	static GameObject Place(float x, float y, string name, params Component[] parts) => Put(new GameObject(name, parts), x, y);

	// A scene object with a circle, so that `click X Y` finds it.
	static GameObject Button(float x, float y, string name, params Component[] parts) => Place(x, y, name, parts.Append(new CircleCollider2D()).ToArray());

	// The level's object "GameObject" with lvl_Check and its win, lose and pause boxes.
	static void Check(int touches)
	{
		Place(0, 6, "GameObject", new lvl_Check
		{
			touchesAllowed = touches,
			gameOverHolder = Box(new GameObject("WinBox"), ("Next", new scriptNextLevel())),
			youLoseHolder = Box(new GameObject("LoseBox"), ("Retry", new scriptRetry())),
			PauseHolder = Box(new GameObject("PauseBox", new script_DestroyPause()),
				("Resume", new script_PauseMenu()), ("Restart", new script_PauseMenu()), ("LevelList", new script_PauseMenu()))
		});
	}

	static Transform Box(GameObject box, params (string name, MonoBehaviour script)[] buttons)
	{
		foreach (var (name, script) in buttons)
			new GameObject(name, script).transform.SetParent(box.transform);
		return box.transform;
	}

	// A sphere stands rotated as the level's spheres do, so that its projectiles go +x, -x, +y, -y.
	static GameObject Sphere(string look, MonoBehaviour script)
	{
		var sphere = new GameObject(look, new Renderer { material = { mainTexture = Art(look) } }, new CircleCollider2D(), script) { tag = "Sphere" };
		sphere.transform.rotation = Quaternion.Euler(270, 0, 0);
		return sphere;
	}

	static GameObject Green(GameObject click) => Sphere("green", new Green_Script
	{
		projectile1 = Bullet(new script_bullet(), (script, own) => script.bullet1 = own),
		projectile2 = Bullet(new bullet2(), (script, own) => script.ax = own),
		projectile3 = Bullet(new bullet3(), (script, own) => script.bc = own),
		projectile4 = Bullet(new bullet4(), (script, own) => script.bh = own),
		sound_Click = click,
		textureMove = Blink("green"),
		textureUpdateTime = 0.1f
	});

	static Rigidbody2D Bullet<T>(T script, Action<T, Transform> own) where T : MonoBehaviour
	{
		var body = new Rigidbody2D();
		var bullet = new GameObject("Bullet", body, new CircleCollider2D { radius = 0.25f }, script) { tag = "Bullet" };
		own(script, bullet.transform);
		return body;
	}
}
