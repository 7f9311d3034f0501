/*
 * Runs the options screen: a sound toggle saved to PlayerPrefs, an instructions overlay, a
 * confirmation that erases all saved data, and a back button to the main menu. Two flags choose
 * what OnGUI shows. resetMenu replaces the main panel with the confirmation, and optionsGroup
 * covers the screen with the instructions image. The static selGridInt is the shared sound setting
 * that the other menu scenes read and act on.
 */
using UnityEngine;

[System.Serializable]
public class Options : MonoBehaviour
{
	/// <summary>
	/// 0 leaves audio playing; 1 pauses AudioListener.
	/// </summary>
	public static int selGridInt;
	public string[] selStrings = new string[]{"", ""};
	public bool resetMenu;
	public GUIStyle customOkGUI;
	public GUIStyle customCancelGUI;
	public GUIStyle customGroupGUI;
	public GUIStyle customSoundGUI;
	public GUIStyle customBackGUI;
	public GUIStyle customSoundGroupGUI;
	public GUIStyle textStyle1;
	public GUIStyle textStyle;
	public GUIStyle customResetGUI;
	public GUIStyle customRadio;
	public Texture loadingTex;
	public AsyncOperation asyn;
	public bool optionsGroup;
	public Texture instructionTex;
	public GUIStyle customInstructionGUI;
	public GUIStyle customCloseGUI;
	
	public virtual void Start ()
	{
		camera.aspect = 0.66f;
		Options.selGridInt = PlayerPrefs.GetInt("Sound");
	}
	
	public virtual void Update ()
	{
		if (Options.selGridInt == 1)
			AudioListener.pause = true;
		else
			AudioListener.pause = false;
	}
	
	public virtual void OnGUI ()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 320f, Screen.height / 480f, 1));
		if (!this.resetMenu && !this.optionsGroup)
		{
			GUI.BeginGroup(new Rect(60, 80, 200, 330) , this.customSoundGroupGUI);
			GUI.Label(new Rect(60, 20, 80, 50), "", this.customSoundGUI);
			// Two unlabeled cells in one row; the choice is written back to the Sound key on every
			// GUI pass, not only when it changes.
			Options.selGridInt = GUI.SelectionGrid(new Rect(50, 90, 100, 30), Options.selGridInt, this.selStrings, 2, this.customRadio);
			PlayerPrefs.SetInt("Sound", Options.selGridInt);
			if (GUI.Button(new Rect(55, 150, 120, 40), "",customInstructionGUI))
				this.optionsGroup = true;

			if (GUI.Button(new Rect(8, 220, 180, 80), "", this.customResetGUI))
				this.resetMenu = true;

			GUI.EndGroup();
		}

		if (this.resetMenu)
		{
			var dimColor = GUI.color;
			dimColor.a = 0.5f;
			GUI.color = dimColor;
			GUI.BeginGroup(new Rect(90, 180, 150, 100) , this.customGroupGUI);		
			var fullColor = GUI.color;
			fullColor.a = 1;
			GUI.color = fullColor;
			GUI.Label(new Rect(40, 10, 90, 40), "Are You Sure", this.textStyle1);
			if (GUI.Button(new Rect(10, 40, 50, 30), "", this.customOkGUI))
			{
				// Clears every PlayerPrefs key, so unlocks, ranks, best times and the sound choice
				// all return to their defaults.
				PlayerPrefs.DeleteAll();
				this.resetMenu = false;
			}

			if (GUI.Button(new Rect(90, 40, 50, 30), "", this.customCancelGUI))
				this.resetMenu = false;

			GUI.EndGroup();
		}

		// The asyn check keeps a second press from starting another load.
		if ((GUI.Button(new Rect(0, 0, 80, 50), "", this.customBackGUI) || Input.GetKeyDown(KeyCode.Escape)) && this.asyn == null)
			this.asyn = Application.LoadLevelAsync("MainMenu");

		if (this.asyn != null)
			GUI.DrawTexture(new Rect(0, 0, 320, 480), this.loadingTex);

		// Drawn last so the instructions image lies over everything else; its close button sits at
		// the top-right corner.
		if (this.optionsGroup)
		{
			GUI.DrawTexture(new Rect(0, 0, 320, 480), this.instructionTex);
			if (GUI.Button(new Rect(290, 0, 30, 30), "",this.customCloseGUI))
				this.optionsGroup = false;
		}
	}
}
