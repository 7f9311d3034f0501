/*
 * Runs one level around the player's bubble. Awake spawns the level's set of bubbles to collect.
 * Update freezes physics while a menu is open, checks for a win or a timeout, and plays the end
 * effect once. OnGUI draws the timer, the push buttons, the pause and menu dialogs, and the result
 * panels. The clock runs from the `duration` mark: the instruction pop-up sets it when closed, and
 * resuming moves it forward by the paused span. Report ranks the run against this level's minTime
 * and maxTime and saves rank and best time to PlayerPrefs. The public gameOver, pause and openMenu
 * flags are also read by spikeenemy.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class projectile : MonoBehaviour
{
	
	public static int index;
	/// <summary>
	/// Direction flag for Vibrate: it becomes 1 once the bubble set reaches 0.2 and -1 once it
	/// reaches -0.2, and the set moves opposite to its sign.
	/// </summary>
	public int down = -1;
	/// <summary>
	/// Level time, as a timeSinceLevelLoad value, that playTime counts from; shifted forward after
	/// every pause so paused time is not counted.
	/// </summary>
	public float duration;
	/// <summary>
	/// Moment the pause dialog or the menu opened; resuming subtracts it from the current time to
	/// get the paused span.
	/// </summary>
	public float pauseTime;
	public GameObject coins;
	public bool openMenu = false;
	public GUIStyle buttonGUI;
	public GUIStyle customMenuGUI;
	public GUIStyle customRetryGUI;
	public GUIStyle customOkGUI;
	public GUIStyle customCancelGUI;
	public GUIStyle customResumeGUI;
	public GUIStyle customMainMenuGUI;
	public GUIStyle customExitGUI;
	public GUIStyle customGroupGUI;
	public bool gameOver = false;
	/// <summary>
	/// Seconds since duration, rounded to hundredths; it is only recomputed in OnGUI while the play
	/// HUD is drawn, so it stops advancing once the game ends or a menu opens.
	/// </summary>
	public float playTime;
	public bool pause = false;
	public bool win = false;
	/// <summary>
	/// Bubble count at spawn; collected bubbles = totalCoins minus the children still left.
	/// </summary>
	public float totalCoins;
	public GUIStyle customNextGUI;
	public GameObject[] coinPrefabs;
	public GUIStyle textStyle;
	public GUIStyle textStyle1;
	public Texture[] rankTex;
	/// <summary>
	/// Per-level limits indexed by LevelMenu.index - 1: rank 1 at or under minTime, rank 3 over
	/// maxTime, otherwise rank 2; the level is lost past maxTime + 10.
	/// </summary>
	public float[] minTime;
	public float[] maxTime;
	public AudioClip[] winSound;
	public AudioClip lossSound;
	public GameObject bubbleAnimation;
	/// <summary>
	/// Makes the end-of-game effect run once, since Update keeps running every frame while gameOver
	/// stays true.
	/// </summary>
	public bool bubbleAnimated = false;
	/// <summary>
	/// Set by every scene load started here; once non-null, OnGUI covers the screen with
	/// loadingTex.
	/// </summary>
	public AsyncOperation async;
	public Texture loadingTex;

	/// <summary>
	/// Alpha of the result panels, raised by Fade; their buttons respond only from 0.9 up.
	/// </summary>
	public float fade;
	public GUIStyle menuGroup;

	/// <summary>
	/// False until the instruction pop-up is closed or the level has none; while false, PopUp
	/// replaces the rest of the GUI.
	/// </summary>
	public bool instruction = false;
	public Texture[] instructionTex;
	public GUIStyle closeGroup;

	//instantiate coins
	public virtual void Awake(){
		// LevelMenu.index is 1-based, so level 1 uses coinPrefabs[0]. Each child of the clone is
		// one bubble, and collected ones are destroyed, so childCount is always the number left.
		coins = (GameObject)Instantiate(coinPrefabs[LevelMenu.index -1]);
		totalCoins = coins.transform.childCount;
	}

	// Update is called once per frame
	public virtual void Update () {
	
		// A kinematic body holds the ball still while a menu is open or the game is over. Once the
		// ball moves downward, timeScale is set to half, slowing the whole scene.
		if(openMenu || pause || gameOver)
			gameObject.rigidbody.isKinematic = true;
		else{
		gameObject.rigidbody.isKinematic = false;
		if(rigidbody.velocity.y < 0) Time.timeScale = 0.5f;
		}
		if(gameOver){
		
			// The burst takes the ball's x and y but keeps its own z, is scaled to a tenth of the
			// ball and is destroyed after 0.25 seconds; the ball renderer is hidden so only the
			// burst shows.
			if(!bubbleAnimated && !win){
				//play animation
				renderer.enabled = false;
				bubbleAnimation = (GameObject)Instantiate(bubbleAnimation);
				var burstPosition = bubbleAnimation.transform.position;
				burstPosition.x = transform.position.x;
				burstPosition.y = transform.position.y;
				bubbleAnimation.transform.position = burstPosition;
				bubbleAnimation.transform.localScale = transform.localScale/10f;
				Destroy(bubbleAnimation, 0.25f);
				bubbleAnimated = true;
				//play loss sound
				audio.clip = lossSound;
				audio.Play();
				//destroy bg music
				Destroy(GameObject.Find("BG").GetComponent("AudioSource"));
				Destroy(GameObject.Find("Main Camera").GetComponent("AudioSource"));
			}	
			else if(!bubbleAnimated && win){
				//play animation
				bubbleAnimation = (GameObject)Instantiate(bubbleAnimation);
				var burstPosition = bubbleAnimation.transform.position;
				burstPosition.x = transform.position.x;
				burstPosition.y = transform.position.y;
				bubbleAnimation.transform.position = burstPosition;
				bubbleAnimation.transform.localScale = transform.localScale/10f;
				renderer.enabled = false;
				Destroy(bubbleAnimation, 0.25f);
				bubbleAnimated = true;
				//play win sound
				if(LevelMenu.rank[LevelMenu.index -1]== 1)
					audio.clip = winSound[0];
				else if(LevelMenu.rank[LevelMenu.index-1]== 2)
					audio.clip = winSound[1];
				else if(LevelMenu.rank[LevelMenu.index-1]== 3)
					audio.clip = winSound[2];
				audio.Play();
				//destroy bg music
				Destroy(GameObject.Find("BG").GetComponent("AudioSource"));
				Destroy(GameObject.Find("Main Camera").GetComponent("AudioSource"));
			} 	
		}
		else{
			// Win and timeout checks and the bubble bobbing run only while the game is not over.
			CheckAlive();
			Vibrate();
		}	
		// Exact float comparison, so the camera audio plays only on a frame where the remaining
		// time is exactly 5, e.g. maxTime 30 and playTime 35.
		if((maxTime[LevelMenu.index -1]+10) - playTime == 5){
		Camera.main.gameObject.audio.Play();
		}
	}
	
	// increase the ball size and mass
	public virtual void OnTriggerEnter (Collider hit) {
		
		// Each bubble grows the ball by 0.05 on every axis and adds 0.05 mass, so ten bubbles add
		// 0.5 to both. Destroying the bubble lowers the childCount that CheckAlive watches.
		if (hit.gameObject.tag == "Coins") {
			audio.Play();
			Destroy(hit.gameObject);
			transform.localScale = transform.localScale + new Vector3(0.05f,0.05f,0.05f);
			rigidbody.mass = rigidbody.mass + 0.05f;
		}
	}
	
	// GUI
	public virtual void OnGUI(){
		
		//adjust GUI size for Different device resolution
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity,
		new Vector3(Screen.width / 320.0f, Screen.height / 480.0f, 1));
		
		//GUI for instruction for first few level
		if(instruction == false) PopUp();
		else{
		
		// The HUD and the result panels are drawn only while neither the pause dialog nor the menu
		// is open.
		if(!openMenu && !pause){
		
		if(!gameOver){//GUI for during game play
		
		
		//display time
		playTime = Mathf.Round((Time.timeSinceLevelLoad - duration)*100)/100;	
		// playTime, computed just above, rounds to hundredths: 12.3456 becomes 12.35.
		GUI.Label(new Rect(10,15,50,50), "Time: ",textStyle);
		// Shows time left as maxTime + 10 minus playTime, e.g. maxTime 30 and playTime 12.5 shows
		// 27.5.
		GUI.Label(new Rect(60,15,50,50), ((maxTime[LevelMenu.index -1]+10) - playTime).ToString(),textStyle);
		GUI.Label(new Rect(120,15,80,50), "Level: " + (LevelMenu.index),textStyle);
		
		//Control button of the bubble
		if(GUI.Button(new Rect(5,380,60,60),"", buttonGUI)){
			// Each tap adds one frame's force of 400 up and 400 sideways; since mass grows with
			// every bubble, the same push moves a heavier ball less.
			rigidbody.AddForce(new Vector3(-400,400,0));
		}
		else if (GUI.Button(new Rect(260,380,60,60),"", buttonGUI)){
			rigidbody.AddForce(new Vector3(400,400,0));
		}
		
		}
		else{// result menu while win/lose
			if (win == true){ // win result

			// A new coroutine starts on every GUI call, and each adds 0.01 after a one-second
			// wait, so the fade rate depends on how often OnGUI runs.
			StartCoroutine(Fade());
			
			var fadeColor = GUI.color;
			fadeColor.a = fade;
			GUI.color = fadeColor;
			
			
			// Draws the rank panel, saves rank and best time, and marks the next level open.
			Report();//report info win/lose info						
			
			// On level 50 no buttons are drawn and the End Scene starts loading instead, once.
			if(LevelMenu.index != 50){
				//save data
				PlayerPrefs.SetInt("Unlock" + (LevelMenu.index), LevelMenu.levelOpen[LevelMenu.index]);
				GUI.BeginGroup (new Rect (80,60,180,90), customGroupGUI);
				
				//retry button
				if(GUI.Button(new Rect(10,30,70,40),"",customRetryGUI) && fade >= 0.9f){
					async = Application.LoadLevelAsync(Application.loadedLevel);
					gameOver = false;
				}
				//next button
				else if(GUI.Button(new Rect(100,30,70,40),"",customNextGUI) && fade >= 0.9f){
					async = Application.LoadLevelAsync(Application.loadedLevel);
					LevelMenu.index++;
					win = false;
				}
				
				GUI.EndGroup();
			}
			else if (async == null)
				async = Application.LoadLevelAsync("End Scene");
			}
			else { // lose result
					// The lose panel is drawn only while no scene is loading.
					if (!Application.isLoadingLevel){
					
					StartCoroutine(Fade());
					
					var fadeColor = GUI.color;
					fadeColor.a = fade;
					GUI.color = fadeColor;
					
					// Collected count is totalCoins minus the bubbles left: 12 total with 4 left
					// shows Bubbles 8/12.
					GUI.BeginGroup (new Rect (60,120,210,130), customGroupGUI);
					//coins info
					GUI.Label(new Rect(50,20,150,20),"Bubbles " + (totalCoins-coins.transform.childCount).ToString() + "/" + totalCoins.ToString(),textStyle);
					
					//retry button
					if(GUI.Button(new Rect(120,60,60,40),"",customRetryGUI) && fade >= 0.9f){
						async = Application.LoadLevelAsync(Application.loadedLevel);
						gameOver = false;
					}
					//main menu button
					if(GUI.Button(new Rect(20,60,60,40),"",customMenuGUI) && fade >= 0.9f){
						async = Application.LoadLevelAsync("Level Menu");
						gameOver = false;
					}
				
				GUI.EndGroup();
						
						
					}			
			}
		}	
		}
		//pause button
		if(!gameOver){
		if(!openMenu){
			// Records when play stopped and opens a confirmation: OK restarts the level, Cancel
			// resumes.
			if(GUI.Button(new Rect(200,5,50,30),"", customRetryGUI)){	//pause button
				pauseTime = Time.timeSinceLevelLoad;
				pause = true;
			}
			if(pause == true){//OK / Cancel button
				var dimColor = GUI.color;
				dimColor.a = 0.5f;
				GUI.color = dimColor;
				
				GUI.BeginGroup (new Rect (90,180,150,100), customGroupGUI);
				//alert text
				var fullColor = GUI.color;
				fullColor.a = 1;
				GUI.color = fullColor;
				GUI.Label (new Rect (40,10,90,40), "Are You Sure",textStyle1);
				
				//ok button
				if(GUI.Button(new Rect(10,40,50,30),"", customOkGUI)){
					async = Application.LoadLevelAsync(Application.loadedLevel);
					gameOver = false;
				}
				//cancel button
				if(GUI.Button(new Rect(90,40,50,30),"", customCancelGUI)){
					// Adding the paused span keeps playTime continuous: paused at 20 and cancelled
					// at 26 adds 6, so the clock resumes where it stopped.
					duration += Time.timeSinceLevelLoad - pauseTime;
					pause = false;
				}
				GUI.EndGroup();
			}
		}
		//pop-up menu
		if(!pause){
		// The menu button stops the clock the same way; Resume adds the paused span back into
		// duration.
		if(GUI.Button(new Rect(260,5,50,30),"", customMenuGUI)){
			pauseTime = Time.timeSinceLevelLoad;
			openMenu = true;
		}
		if(openMenu == true){
			//menu group
			var dimColor = GUI.color;
			dimColor.a = 0.5f;
			GUI.color = dimColor;
			
			GUI.BeginGroup (new Rect (50,70,220,300), menuGroup);
			
			var fullColor = GUI.color;
			fullColor.a = 1;
			GUI.color = fullColor;
			//resume button
			if(GUI.Button(new Rect(60,40,100,50),"", customResumeGUI)){
				duration += Time.timeSinceLevelLoad - pauseTime;
				openMenu = false;
			}
			//main menu button
			if(GUI.Button(new Rect(60,130,100,50),"", customMainMenuGUI)){
				async = Application.LoadLevelAsync("Level menu");
			}
			//exit button
			if(GUI.Button(new Rect(60,225,100,50),"", customExitGUI)){
				Application.Quit();
			}
			GUI.EndGroup();
		}
		}
		
		}
		// Drawn last so the loading texture covers the whole 320x480 virtual screen once any load
		// has started.
		if (async != null) 
			GUI.DrawTexture (new Rect (0, 0, 320, 480), loadingTex);
		}
	}
	
	//check if the player still alive
	public virtual void CheckAlive(){
		//if player achieves 100% bubble pick up, game wil finish
		if(coins.transform.childCount == 0){
			gameOver = true;
			win = true;
		}
		//if player cannot achieves 100% bubble pick up within the time limit, the game will finish
		else if(playTime > (maxTime[LevelMenu.index -1])+10)
			gameOver = true;
	}
	
	//make the coins vibrate
	public virtual void Vibrate(){
		// Bobs the bubble set between -0.2 and 0.2 at 0.5 units per second; down = -1 moves it up
		// and 1 moves it down.
		if(coins.transform.position.y >= 0.2f)
			down = 1;
		else if(coins.transform.position.y <= -0.2f)
			down = -1;
		coins.transform.Translate(0, -down * 0.5f * Time.deltaTime,0);
	}
	
	//report info
	public virtual void Report(){
		// Called on every GUI event while the win panel shows, so the ranking and the saving below
		// repeat each call.
		GUI.BeginGroup (new Rect (80,150,180,250), customGroupGUI);
		GUI.Label(new Rect(20,70,150,30),"Time: " + playTime.ToString(),textStyle);
		
		//rank
		if(playTime <= minTime[LevelMenu.index-1]){
			GUI.Label(new Rect(20,20,50,30),"Rank",textStyle);
			LevelMenu.rank[LevelMenu.index-1]= 1;
			GUI.DrawTexture(new Rect(80,15,80,30), rankTex[0]);
		}
		else if(playTime > (maxTime[LevelMenu.index -1])){
			GUI.Label(new Rect(20,20,100,30),"Rank",textStyle);
			LevelMenu.rank[LevelMenu.index-1]= 3;
			GUI.DrawTexture(new Rect(80,15,20,30), rankTex[2]);
		}
		else {
			GUI.Label(new Rect(20,20,100,30),"Rank",textStyle);
			LevelMenu.rank[LevelMenu.index-1]= 2;
			GUI.DrawTexture(new Rect(80,15,50,30), rankTex[1]);
		}
		
		//save data
		if(LevelMenu.levelOpen[LevelMenu.index] != 1){
			PlayerPrefs.SetInt("Rank" + (LevelMenu.index-1).ToString(), LevelMenu.rank[LevelMenu.index-1]);
			PlayerPrefs.SetFloat("BestTime" + (LevelMenu.index-1).ToString(), playTime);
		}
		else{
			if(LevelMenu.rank[LevelMenu.index -1] < PlayerPrefs.GetInt("Rank" + (LevelMenu.index-1).ToString()))
				PlayerPrefs.SetInt("Rank" + (LevelMenu.index-1).ToString(), LevelMenu.rank[LevelMenu.index -1]);
			if(playTime < PlayerPrefs.GetFloat("BestTime" + (LevelMenu.index-1).ToString()))
				PlayerPrefs.SetFloat("BestTime" + (LevelMenu.index-1).ToString(), playTime);
		}
		//load data
		GUI.Label(new Rect(70,140,50,30),"Best",textStyle);
		GUI.Label(new Rect(20,170,50,30),"Rank",textStyle);
		// Width 20 + 30 * (2 - (rank - 1)) gives 80, 50 or 20 for ranks 1, 2 and 3, matching the
		// widths above, and rankTex[rank - 1] picks the texture.
		GUI.DrawTexture(new Rect(80,165, 20 + 30* (2 - (PlayerPrefs.GetInt("Rank" + (LevelMenu.index-1).ToString()) - 1)), 30), rankTex[PlayerPrefs.GetInt("Rank" + (LevelMenu.index-1).ToString())-1]);
		GUI.Label(new Rect(20,200,160,30),"Time: " + (PlayerPrefs.GetFloat("BestTime" + (LevelMenu.index-1).ToString())), textStyle);
		GUI.EndGroup();
	
		// Opening the next slot also sends later Report calls on this panel into the
		// compare-and-keep-best branch.
		LevelMenu.levelOpen[LevelMenu.index] = 1;
	}
	
	//transition 
	public virtual IEnumerator Fade(){
		// Each started coroutine adds a single 0.01 step after its one-second delay.
		yield return new WaitForSeconds(1);
		fade = fade + 0.01f;
		if(fade > 1){
			fade = 1;
		}
	}
	
	/// <summary>
	/// Levels 1 and 6 to 13 show an instruction panel, and closing it sets duration so the clock
	/// starts then. Other levels set instruction at once, leaving duration at 0, so their clock
	/// counts from level load.
	/// </summary>
	public virtual void PopUp(){
		if(LevelMenu.index == 1){
		//instruction pop-up
			GUI.BeginGroup (new Rect (70,180,180,120), customGroupGUI);
			GUI.DrawTexture(new Rect(75,20,30,30), instructionTex[0]);
			GUI.Label(new Rect(20,60,170,70),"Use this to pushup the bubble right and left");
			//close button
			if(GUI.Button(new Rect(160,0,20,20),"", closeGroup)){
				duration = Time.timeSinceLevelLoad;
				instruction = true;
			}
			GUI.EndGroup();
		}
		else if(LevelMenu.index == 6){
		//instruction pop-up
			GUI.BeginGroup (new Rect (70,180,180,120), customGroupGUI);
			GUI.DrawTexture(new Rect(40,20,90,30), instructionTex[1]);
			GUI.Label(new Rect(10,60,170,70),"Never forget that only dead fish swim with the stream");
			//close button
			if(GUI.Button(new Rect(160,0,20,20),"", closeGroup)){
				duration = Time.timeSinceLevelLoad;
				instruction = true;
			}
			GUI.EndGroup();
		}
		else if(LevelMenu.index == 7){
		//instruction pop-up
			GUI.BeginGroup (new Rect (70,180,180,120), customGroupGUI);
			GUI.DrawTexture(new Rect(80,20,30,30), instructionTex[2]);
			GUI.Label(new Rect(10,60,170,70),"Even a ball is dangerous when it has spikes");
			//close button
			if(GUI.Button(new Rect(160,0,20,20),"", closeGroup)){
				duration = Time.timeSinceLevelLoad;
				instruction = true;
			}
			GUI.EndGroup();
		}
		else if(LevelMenu.index == 8){
		//instruction pop-up
			GUI.BeginGroup (new Rect (70,180,180,130), customGroupGUI);
			GUI.DrawTexture(new Rect(50,20,90,30), instructionTex[3]);
			GUI.Label(new Rect(10,60,170,70),"Your enthusiasm scares me more than sharks");
			//close button
			if(GUI.Button(new Rect(160,0,20,20),"", closeGroup)){
				duration = Time.timeSinceLevelLoad;
				instruction = true;
			}
			GUI.EndGroup();
		}
		else if(LevelMenu.index == 9){
		//instruction pop-up
			GUI.BeginGroup (new Rect (70,180,180,130), customGroupGUI);
			GUI.DrawTexture(new Rect(80,50,30,-30), instructionTex[4]);
			GUI.Label(new Rect(10,60,170,70),"Never seen a ghost in person, now its riding in one");
			//close button
			if(GUI.Button(new Rect(160,0,20,20),"", closeGroup)){
				duration = Time.timeSinceLevelLoad;
				instruction = true;
			}
			GUI.EndGroup();
		}
		else if(LevelMenu.index == 10){
		//instruction pop-up
			GUI.BeginGroup (new Rect (70,180,180,130), customGroupGUI);
			GUI.DrawTexture(new Rect(80,20,30,30), instructionTex[5]);
			GUI.Label(new Rect(40,60,170,50),"Don't rely on wall");
			//close button
			if(GUI.Button(new Rect(160,0,20,20),"", closeGroup)){
				duration = Time.timeSinceLevelLoad;
				instruction = true;
			}
			GUI.EndGroup();
		}
		else if(LevelMenu.index == 11){
		//instruction pop-up
			GUI.BeginGroup (new Rect (70,180,180,130), customGroupGUI);
			GUI.DrawTexture(new Rect(80,50,30,-30), instructionTex[6]);
			GUI.Label(new Rect(10,60,170,50),"When witches go riding,the moon laughs,tis near halloween");
			//close button
			if(GUI.Button(new Rect(160,0,20,20),"", closeGroup)){
				duration = Time.timeSinceLevelLoad;
				instruction = true;
			}
			GUI.EndGroup();
		}
		else if(LevelMenu.index == 12){
		//instruction pop-up
			GUI.BeginGroup (new Rect (70,180,180,130), customGroupGUI);
			GUI.DrawTexture(new Rect(30,20,120,30), instructionTex[7]);
			GUI.Label(new Rect(30,70,170,50),"Watch up for your head");
			//close button
			if(GUI.Button(new Rect(160,0,20,20),"", closeGroup)){
				duration = Time.timeSinceLevelLoad;
				instruction = true;
			}
			GUI.EndGroup();
		}
		else if(LevelMenu.index == 13){
		//instruction pop-up
			GUI.BeginGroup (new Rect (90,180,150,130), customGroupGUI);
			GUI.DrawTexture(new Rect(25,30,100,10), instructionTex[8]);
			GUI.Label(new Rect(10,60,140,50),"Don't float freely, Iam here");
			//close button
			if(GUI.Button(new Rect(130,0,20,20),"", closeGroup)){
				duration = Time.timeSinceLevelLoad;
				instruction = true;
			}
			GUI.EndGroup();
		}		
		else 
			instruction = true;
	}
}
