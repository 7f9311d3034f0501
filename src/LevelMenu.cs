/*
 * Runs the level-select screen. Awake and Start load each level's unlock flag, rank and best time
 * from PlayerPrefs into shared static arrays. Update turns a click on a level object into a scene
 * load or a details popup, and OnGUI draws that popup, the back button and a loading overlay. The
 * static index keeps the chosen one-based level number after the scene changes. Setting asyn marks
 * that a load has begun and switches on the overlay.
 */
using UnityEngine;

[System.Serializable]
public class LevelMenu : MonoBehaviour
{
	public static int index;
	public static int[] levelOpen;
	public static int[] rank;
	public float[] best;
	public bool playOn;
	public GUIStyle customGroup;
	public GUIStyle textStyle1;
	public GUIStyle textStyle;
	public Texture[] rankTex;
	public GUIStyle customBackGUI;
	public GUIStyle customPlayGUI;
	public GUIStyle customCloseGUI;
	public AsyncOperation asyn;
	public Texture loadingTex;
	
	public virtual void Awake ()
	{
		camera.aspect = 0.66f;
		LevelMenu.levelOpen = new int[51];
		LevelMenu.rank = new int[50];
		// Level one is open without any saved unlock flag, which is why Start reads the Unlock
		// keys from index 1 upward.
		LevelMenu.levelOpen[0] = 1;
		this.best = new float[50];
		Options.selGridInt = PlayerPrefs.GetInt("Sound");
	}
	
	public virtual void Start ()
	{
		for (var i = 0; i < 50; i++)
		{
			LevelMenu.rank[i] = PlayerPrefs.GetInt("Rank" + i);
			this.best[i] = PlayerPrefs.GetFloat("BestTime" + i);
		}

		for (var i = 1; i < 50; i++)
		{
			LevelMenu.levelOpen[i] = PlayerPrefs.GetInt("Unlock" + i);
			// Level objects carry a two-digit number one above i, so i = 1 finds "Level02" and i =
			// 9 finds "Level10"; only unlocked ones are made visible.
			if (LevelMenu.levelOpen[i] == 1)
				if (i < 9)
					GameObject.Find("Level0" + (i + 1)).renderer.enabled = true;
				else
					GameObject.Find("Level" + (i + 1)).renderer.enabled = true;
		}
	}
	
	public virtual void Update ()
	{
		LevelPrefab();
		if (Options.selGridInt == 1)
			AudioListener.pause = true;
		else
			AudioListener.pause = false;
	}
	
	public virtual void LevelPrefab ()
	{
		RaycastHit hit;
		if (Input.GetMouseButtonDown(0) && !this.playOn)
		{
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray,out  hit) && hit.collider.gameObject.tag == "Levels")
			{
				var parseStr = hit.collider.gameObject.name;
				// Characters 5 and 6 of the object name give the level number, e.g. "Level07"
				// yields 7; the arrays are zero-based, hence index - 1 below.
				LevelMenu.index = System.Int32.Parse(parseStr.Substring(5, 2));
				// A level that is unlocked but has no rank starts at once; a ranked one opens the
				// details popup instead, and playOn then blocks further clicks.
				if (LevelMenu.levelOpen[LevelMenu.index - 1] == 1)
					if (LevelMenu.rank[LevelMenu.index - 1] == 0)
						this.asyn = Application.LoadLevelAsync("Game Scene");
					else
						this.playOn = true;

			}

		}
	}
	
	public virtual void OnGUI ()
	{
		// Scales a fixed 320 by 480 layout to the real screen, e.g. a 640 by 960 screen doubles
		// every rectangle.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 320f, Screen.height / 480f, 1));
		if (playOn)
		{
			GUI.BeginGroup(new Rect(60, 90, 200, 300) , this.customGroup);
			if (GUI.Button(new Rect(30, 50, 130, 80),"", this.customPlayGUI))
				this.asyn = Application.LoadLevelAsync("Game Scene");

			GUI.Label(new Rect(10, 255, 100, 50), "Rank", this.textStyle);
			// Rank r picks rankTex[r - 1] and a width of 20 + 30 * (3 - r): 80 for rank 1, 50 for
			// rank 2, 20 for rank 3.
			GUI.DrawTexture(new Rect(80, 250, 20 + 30 * (2 - (PlayerPrefs.GetInt("Rank" + (LevelMenu.index - 1)) - 1)), 30), this.rankTex[PlayerPrefs.GetInt("Rank" + (LevelMenu.index - 1)) - 1]);
			GUI.Label(new Rect(80, 150, 100, 50), "Best", this.textStyle);
			GUI.Label(new Rect(10, 200, 100, 50), "Time: " + PlayerPrefs.GetFloat("BestTime" + (LevelMenu.index - 1)), this.textStyle);
			if (GUI.Button(new Rect(170, 0, 30, 30), "", this.customCloseGUI))
				this.playOn = false;

			GUI.EndGroup();
		}

		// The asyn check stops a second load from starting once one is under way.
		if ((GUI.Button(new Rect(0, 0, 80, 50),"", this.customBackGUI) || Input.GetKeyDown(KeyCode.Escape)) && this.asyn == null)
			this.asyn = Application.LoadLevelAsync("MainMenu");

		if (this.asyn != null)
			GUI.DrawTexture(new Rect(0, 0, 320, 480), this.loadingTex);
	}
}
