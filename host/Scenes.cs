// Unity's part for this game: its five scenes in build order and its prefabs, built in code with
// the objects the scripts find by name and the inspector values they read. Art and sound are
// blank placeholders named after their fields.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	static GameObject[] coinPrefabs;
	static GameObject burst;

	public static void Install()
	{
		Prefabs();
		Runner.AddScene("MainMenu", MainMenu);
		Runner.AddScene("Level menu", LevelMenuScene);
		Runner.AddScene("Options", OptionsScene);
		Runner.AddScene("Game Scene", GameScene);
		Runner.AddScene("End Scene", EndScene);
		Application.LoadLevel("MainMenu");
	}

	// An object at x,y with a Renderer and, if asked, a box Collider of that size.
	static GameObject Box(string name, float x, float y, float width, float height, bool collider = false, bool trigger = true)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.transform.localScale = new Vector3(width, height, 1);
		go.AddComponent<Renderer>();
		if (collider)
			go.AddComponent<Collider>().isTrigger = trigger;
		return go;
	}

	static GameObject Camera(float y = 0)
	{
		var go = new GameObject("Main Camera") { tag = "MainCamera" };
		go.transform.position = new Vector3(0, y, -10);
		go.AddComponent<Camera>();
		return go;
	}

	static void Sound(GameObject go, string clip)
	{
		go.AddComponent<AudioSource>().clip = new AudioClip(clip);
	}

	// Every GUIStyle, Texture, AudioClip or Material field left unset gets a blank one named after
	// the field, array slots included.
	static void Blanks(GameObject go)
	{
		foreach (var b in go.components.OfType<MonoBehaviour>())
			foreach (var field in b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				var type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
				Func<string, object> blank = type == typeof(GUIStyle) ? n => new GUIStyle(n)
					: type == typeof(Texture) ? n => new Texture(n)
					: type == typeof(AudioClip) ? n => new AudioClip(n)
					: type == typeof(Material) ? n => new Material(n)
					: null;
				if (blank == null)
					continue;
				if (field.GetValue(b) is Array array)
				{
					for (var i = 0; i < array.Length; i++)
						array.SetValue(array.GetValue(i) ?? blank(field.Name + "[" + i + "]"), i);
				}
				else if (field.GetValue(b) == null)
					field.SetValue(b, blank(field.Name));
			}
	}

	static void BlankAll()
	{
		foreach (var go in Runner.scene)
			Blanks(go);
	}

	static void MainMenu()
	{
		var cam = Camera();
		Sound(cam, "menu music");
		cam.AddComponent<Mainmenu>().fburl = "https://example.com/bubble-page";
		Box("Play", 0, 1, 3, 1, true);
		Box("Options", 0, -0.5f, 3, 1, true);
		Box("Exit", 0, -2, 3, 1, true);
		Box("Fb", 2.5f, -4, 1, 1, true);
		BlankAll();
	}

	// Level01..Level50 in five columns; the camera shows the first seven rows and scrolls to the rest.
	static void LevelMenuScene()
	{
		var cam = Camera(0.3f);
		cam.camera.orthographicSize = 2.5f;
		cam.AddComponent<LevelMenu>().rankTex = new Texture[3];
		var scroll = cam.AddComponent<ScrollCamera>();
		scroll.selectedCamera = cam.camera;
		scroll.minSize = 2;
		scroll.maxSize = 3;
		scroll.lMaxX = -0.6f;
		scroll.rMaxX = 0.6f;
		scroll.dMinY = -1.7f;
		scroll.uMinY = 0.7f;
		scroll.dMaxY = -0.7f;
		scroll.uMaxY = -0.1f;
		for (var i = 0; i < 50; i++)
		{
			var level = Box("Level" + (i + 1).ToString("00"), -1.2f + 0.6f * (i % 5), 2 - 0.6f * (i / 5), 0.5f, 0.5f, true);
			level.tag = "Levels";
			level.renderer.enabled = i == 0;
		}
		BlankAll();
	}

	static void OptionsScene()
	{
		Camera().AddComponent<Options>();
		BlankAll();
	}

	static void GameScene()
	{
		var cam = Camera();
		Sound(cam, "hurry");
		cam.AddComponent<camera>();
		var bg = Box("BG", 0, 0, 6.7f, 10);
		bg.transform.position = new Vector3(0, 0, 5);
		Sound(bg, "music");
		var background = bg.AddComponent<Bgcolor>();
		background.bgMaterial = bg.renderer.material;
		background.bgImages = new Texture[10];
		var ball = Box("Ball", 0, 0, 0.5f, 0.5f, true, false);
		ball.AddComponent<Rigidbody>();
		Sound(ball, "pop");
		var play = ball.AddComponent<projectile>();
		play.coinPrefabs = coinPrefabs;
		play.minTime = Enumerable.Range(0, 50).Select(i => 10f + i).ToArray();
		play.maxTime = Enumerable.Range(0, 50).Select(i => 20f + 2 * i).ToArray();
		play.rankTex = new Texture[3];
		play.winSound = new AudioClip[3];
		play.instructionTex = new Texture[9];
		play.bubbleAnimation = burst;
		new GameObject("Level").AddComponent<LevelComponents>();
		Box("Floor", 0, -5.5f, 8, 1, true, false);
		Box("Ceiling", 0, 5.5f, 8, 1, true, false);
		Box("Left Wall", -3.83f, 0, 1, 12, true, false);
		Box("Right Wall", 3.83f, 0, 1, 12, true, false);
		BlankAll();
	}

	static void EndScene()
	{
		var cam = Camera();
		var end = cam.AddComponent<Endscene>();
		end.speed = 0.5f;
		end.bgMove = Box("BG", 0, 0, 6.7f, 10);
		BlankAll();
	}

	static void Prefab(GameObject go)
	{
		Blanks(go);
		Resources.Register(go.name, go);
	}

	static T Prefab<T>(string name, float x, float y, float width, float height, bool enemy) where T : MonoBehaviour, new()
	{
		var go = Box(name, x, y, width, height, enemy);
		var script = go.AddComponent<T>();
		Prefab(go);
		return script;
	}

	// The prefabs LevelComponents loads by name, the bubble sets of the 50 levels and the burst.
	static void Prefabs()
	{
		foreach (var name in new[] { "Enemy Spike", "Ghost Ball", "Halloween" })
			Prefab<spikeenemy>(name, -2, 2, 0.6f, 0.6f, true).wayPoints = new GameObject[4];
		var container = new GameObject("SpikeWaypointContainer");
		var corners = new[] { new Vector3(-2, 2, 0), new Vector3(2, 2, 0), new Vector3(2, -1, 0), new Vector3(-2, -1, 0) };
		for (var i = 0; i < 4; i++)
		{
			var point = new GameObject("Waypoints" + (i + 1));
			point.transform.parent = container.transform;
			point.transform.localPosition = corners[i];
		}
		Prefab(container);
		Prefab<Needleenemy>("Spikes", -1.5f, -4.8f, 1, 0.4f, true);
		Prefab<TopSpikes>("TopSpikes", 0, 4.8f, 6.6f, 0.4f, true);
		// The laser starts off, as its script turns it on only after 3 s.
		var laser = Prefab<Laserenemy>("Laser Beam", 0, -1.5f, 6.6f, 0.1f, true);
		laser.renderer.enabled = laser.collider.enabled = false;
		Prefab<Gunenemy>("LeftShark", -3.8f, -2, 1, 0.5f, true).speed = 2;
		Prefab<Gunenemy>("RightShark", 3.8f, -2.5f, 1, 0.5f, true).speed = -2;
		Prefab<JellyTranslate>("JellyFish", 2, -3, 0.6f, 0.6f, false).displacement = 1;
		foreach (var name in new[] { "VioletFish", "BlueFish2", "YellowFish", "YellowFish2", "OrangeFish", "OrangeFish2", "GreenFish", "SkyBlueFish", "WhiteSharkFish", "LeftSkeletonFish", "RightSkeletonFish", "SeaHorse", "WhaleLeft", "WhaleRight" })
		{
			var right = name.Contains("Right");
			Prefab<FishTranslate>(name, right ? 3 : -3, 3, 0.8f, 0.4f, false).displacement = right ? -1 : 1;
		}
		foreach (var name in new[] { "RedStar", "RedStar1", "GreenStar", "DarkGreenStar", "PinkStar", "VioletStar", "OrangeStar", "SkyBlueStar" })
		{
			var star = Prefab<Bubblevibrate>(name, 2.4f, 3.5f, 0.4f, 0.4f, false);
			star.min = 3.3f;
			star.max = 3.7f;
			star.down = -1;
		}
		// Each level's bubbles sit left and right of the ball's fall, along the floor and a hop
		// above it, so that the push buttons are needed to reach them.
		coinPrefabs = new GameObject[50];
		for (var level = 1; level <= 50; level++)
		{
			var set = new GameObject("Bubbles" + level.ToString("00"));
			var count = 2 + 2 * ((level + 9) / 10);
			for (var i = 0; i < count; i++)
			{
				var bubble = Box("Bubble", -2.8f + 5.6f * (i + 0.5f) / count, i % 2 == 0 ? -4.5f : -3.9f, 0.4f, 0.4f, true);
				bubble.tag = "Coins";
				bubble.transform.parent = set.transform;
			}
			Prefab(coinPrefabs[level - 1] = set);
		}
		burst = Box("Burst", 0, 0, 1, 1);
		var frames = burst.AddComponent<SpriteAnimation>();
		frames.uvAnimationTileX = 4;
		frames.uvAnimationTileY = 2;
		frames.framesPerSecond = 30;
		Prefab(burst);
	}
}
