// The start: does the Unity player's part for the game's scripts. It builds the menu and the
// gameplay scene from the real classes, runs the frames (60 a second) and passes on the commands
// read from standard input: click, press OBJECT MESSAGE, wait SECONDS.
using System;
using System.Globalization;
using UnityEngine;

public static class Scenes
{
	public static UILabel scores;

	public static void Menu()
	{
		Engine.Clear();
		UIRootMy menu = new GameObject("Menu").AddComponent<UIRootMy>();
		menu.scoresComponent = scores = new GameObject("Scores").AddComponent<UILabel>();
		menu.scoresLabel = scores.gameObject;
		menu.BlogLink = new GameObject("BlogLink");
		Services(menu.gameObject);
	}

	public static void GamePlay()
	{
		Engine.Clear();
		GameObject cam = new GameObject("MainCamera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -40);
		cam.AddComponent<Camera>();
		cam.AddComponent<Blur>();

		scores = new GameObject("Scores").AddComponent<UILabel>();
		new GameObject("GameLogic").AddComponent<GameLogic>().GamePlayScoresLabel = scores.gameObject;
		new GameObject("Input").AddComponent<MyInput>();

		GameObject portal = Engine.Prefab("Portal");
		Part(portal, "Succes", 0, 12);
		Part(portal, "Fail", 1006, 2000);
		Part(portal, "Fail", -1006, 2000);
		WallGenerator walls = new GameObject("WallGenerator").AddComponent<WallGenerator>();
		walls.transform.position = new Vector3(60, 0, 0);
		walls.OnePortalPrefab = portal;
		walls.StepSizeWidth = 20;
		walls.colliderOfsetRight = -50;
		Box(walls.gameObject, true, new Vector3(1, 200, 10));

		GameObject effect = Engine.Prefab("SuccesEffect");
		effect.AddComponent<DisableMeAfterSec>().AfterTime = 1;
		new GameObject("SuccesEffects").AddComponent<SuccesEffects>().effect = effect;

		PlayerCtrl player = new GameObject("Player").AddComponent<PlayerCtrl>();
		player.gameObject.tag = "Player";
		player.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		player.moveSpeed = 10;
		player.UpGradSpeed = 4;
		player.DownGradSpeed = 2;
		player.gameObject.AddComponent<ParticleSystem>();
		Box(player.gameObject, false, Vector3.one);
		player.crushPlayerPrefab = Engine.Prefab("Crash");
		player.crushPlayerPrefab.AddComponent<ScaleFromTo>();

		UIGamePlay ui = new GameObject("UI").AddComponent<UIGamePlay>();
		ui.wndPause = new GameObject("PauseWindow");
		ui.wndGameOver = new GameObject("GameOverWindow");
		ui.linkToBlog = new GameObject("BlogLink");
		ui.BtnPause = new GameObject("PauseButton");
		ui.socialsBTNS = new GameObject("ShareButtons");
		ui.mainCam = cam;
		Services(ui.gameObject);
	}

	static void Services(GameObject obj)
	{
		WELTARIOSocial social = obj.AddComponent<WELTARIOSocial>();
		social.TwitterConsumer = Environment.GetEnvironmentVariable("TWITTER_CONSUMER") ?? string.Empty;
		social.TwitterSecret = Environment.GetEnvironmentVariable("TWITTER_SECRET") ?? string.Empty;
		obj.AddComponent<AdsController>();
	}

	/// <summary>
	/// A part of the portal: the "Succes" gap or a tall "Fail" wall beside it.
	/// </summary>
	static void Part(GameObject portal, string tag, float y, float height)
	{
		GameObject part = new GameObject(tag);
		part.tag = tag;
		part.transform.parent = portal.transform;
		part.transform.localPosition = new Vector3(0, y, 0);
		Box(part, true, new Vector3(2, height, 10));
		part.AddComponent<ColliderListener>();
	}

	static void Box(GameObject obj, bool trigger, Vector3 size)
	{
		BoxCollider box = obj.AddComponent<BoxCollider>();
		box.isTrigger = trigger;
		box.size = size;
	}
}

public static class Program
{
	public static void Main()
	{
		Scenes.Menu();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 1 && words[0] == "click")
			{
				Input.PressMouseButton();
				Frame();
			}
			else if (words.Length == 3 && words[0] == "press" && GameObject.Find(words[1]))
			{
				GameObject.Find(words[1]).SendMessage(words[2]);
			}
			else if (words.Length == 2 && words[0] == "wait")
			{
				for (int frame = 0; frame < Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60) && !Application.quitRequested; frame++)
				{
					Frame();
				}
			}
			else
			{
				Debug.LogError("unknown command or object: " + line);
				continue;
			}
			Load();
			Console.WriteLine("[score label] " + Scenes.scores.text);
		}
	}

	static void Frame()
	{
		Engine.Frame(1 / 60f);
		Load();
	}

	/// <summary>
	/// Loads the scene that the scripts asked for, between frames.
	/// </summary>
	static void Load()
	{
		if (Application.levelToLoad == "Scene_GamePlay")
		{
			Scenes.GamePlay();
		}
		Application.levelToLoad = null;
	}
}
