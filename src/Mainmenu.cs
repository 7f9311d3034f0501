/*
 * Drives the main menu. Clicks are raycast against scene objects to load the level menu or the
 * options scene, to open an exit confirmation, or to pass fburl to the Facebook like call. OnGUI
 * draws the confirmation and a loading overlay. resetMenu is the exit-dialog flag, and while it is
 * set clicks are not raycast.
 */
using UnityEngine;

[System.Serializable]
public class Mainmenu : MonoBehaviour
{
	public GUIStyle customGroupGUI;
	public GUIStyle customOkGUI;
	public GUIStyle customCancelGUI;
	public bool resetMenu;
	public GUIStyle textStyle1;
	public AsyncOperation asyn;
	public Texture loadingTex;
	public string fburl;
	
	public virtual void Update ()
	{
		if (Input.GetMouseButtonDown(0) && !this.resetMenu)
			RayClick();
		// Escape opens the same exit dialog as a click on the Exit object.
		if (Input.GetKeyDown(KeyCode.Escape))
			this.resetMenu = true;

		// A stored Sound value of 1 means muted; LevelMenu and Options repeat this check every
		// frame as well.
		if (Options.selGridInt == 1)
			AudioListener.pause = true;
		else
			AudioListener.pause = false;
	}
	
	public virtual void RayClick ()
	{
		RaycastHit hit;
		var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray,out  hit))
			if (hit.collider.gameObject.name == "Play")
				this.asyn = Application.LoadLevelAsync("Level menu");
			else
				if (hit.collider.gameObject.name == "Options")
					this.asyn = Application.LoadLevelAsync("Options");
				else
					if (hit.collider.gameObject.name == "Exit" || Input.GetKeyDown(KeyCode.Escape))
						this.resetMenu = true;
					else
						if(hit.collider.gameObject.name == "Fb")
							FacebookSNS.Instance().LikePage(fburl);
	}
	
	public virtual void OnGUI ()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 320f, Screen.height / 480f, 1));
		if (resetMenu)
		{
			// Alpha is halved only while the group background is drawn, then set back to 1 so the
			// label and buttons inside stay opaque.
			var dimColor = GUI.color;
			dimColor.a = 0.5f;
			GUI.color = dimColor;
			GUI.BeginGroup(new Rect(90, 180, 150, 100), this.customGroupGUI);		
				var fullColor = GUI.color;
				fullColor.a = 1;
				GUI.color = fullColor;
				GUI.Label(new Rect(40, 10, 90, 40), "Are You Sure", this.textStyle1);
				// OK quits the application; Cancel only closes the dialog.
				if (GUI.Button(new Rect(10, 40, 50, 30), "", this.customOkGUI))
					Application.Quit();

				if (GUI.Button(new Rect(90, 40, 50, 30), "", this.customCancelGUI))
					this.resetMenu = false;

				GUI.EndGroup();
		}

		if (this.asyn != null)
			GUI.DrawTexture(new Rect(0, 0, 320, 480), this.loadingTex);
	}
	
	public virtual void Awake ()
	{
		Options.selGridInt = PlayerPrefs.GetInt("Sound");
		camera.aspect = 0.66f;
	}
}
