/*
 * Runs the in-level interface of a shooting game. Start resets the static level state, reads saved
 * cash and sound settings, and gathers the civilians and enemy movers for the loaded scene. Hits
 * reported through scorefun raise the static score and, depending on the scene name, start
 * movement through run, turn on the action camera, or schedule completion or failure.
 * LevelFailDelayFun and LevelComDelayFun each set their flag and schedule their panel two seconds
 * later, but only while the other outcome and pause are clear. PauseFun refuses to toggle once
 * either flag is set, and the panel buttons restart, advance or return to the menu while
 * AdsManager shows or hides banners.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class UserInterface : MonoBehaviour {

	[Tooltip("For any Query")]
	public GameObject aditionalCamera;

	[Tooltip("For any Query")]
	public GameObject isoldier;

	[Tooltip("For any Query")]
	public GameObject LevelFailGM,LevelCompleteGM;

	[Tooltip("For any Query")]
	public GameObject Player,Fire,Zoom;

	[Tooltip("For any Query")]
	public GameObject pauseGM;

	[Tooltip("For any Query")]
	public GameObject EventCAmeraa;

	[Tooltip("For any Query")]
	public GameObject solider2;

	[Tooltip("For any Query")]
	public GameObject pausebtn;

	[Tooltip("For any Query")]
	public GameObject canvas,canvas2;

	[Tooltip("For any Query")]
	public GameObject targetEscape;

	[Tooltip("For any Query")]
	public GameObject civiliankilled;

	[Tooltip("For any Query")]
	public GameObject attackoncarGO;

	[Tooltip("For any Query")]
	public GameObject tip1;

	[Tooltip("For any Query")]
	public GameObject tip2;

	/// <summary>
	/// Static, so it outlives scene loads. Start sets it back to 100, and drone bullets subtract 3
	/// per hit, failing the level at 1 or less.
	/// </summary>
	public static int healthOfPlayer = 100;

	[Tooltip("For any Query")]
	public GameObject Loading;

	[Tooltip("For any Query")]
	public GameObject actioncam;

	public GameObject[] femaleCiviliaans;
	public GameObject[] maleCiviliansGO;
	public GameObject[] maleCivilianObj;
	public GameObject[] femaleCivilianobj;

	/// <summary>
	/// Static like the flags below, so the values survive a scene reload and Start zeroes score and
	/// clears the flags. i and j also serve as the loop counters in Start and run.
	/// </summary>
	public static int score,i,j;
	public static int totalscore;
	/// <summary>
	/// pauseBool, levelFailBool and levelCompBool gate one another: each outcome is scheduled only
	/// while the other two are false.
	/// </summary>
	public static bool pauseBool, levelFailBool, levelCompBool,runanimbool,runanimbool1;

	/// <summary>
	/// Enemy movers: h1 is the Soldier on Level1 and Level2 or enemyTransform1 on Level5, and h2 is
	/// Soldier2 on Level2 or enemyTransform2 on Level5. h3 is not assigned in this class.
	/// </summary>
	public iMove h1;
	public iMove h2;
	public iMove h3;

	public AudioSource bgmusic,bgmusicCity,sound;
	
	public AudioClip clickSound,errorsound,missionfailsound,missioncompsound,watchtargetescape,enemyescapesound,waittarget,incometarget;

	public Text cash;

	/// <summary>
	/// Set once in Start to 1 or 2, and picks which tip LevelFailfun shows.
	/// </summary>
	public int tips;
	public GameObject cam5;

	/// <summary>
	/// Runs two seconds after Start through Invoke. On Level5 it binds h1 and h2 to whichever enemy
	/// transforms exist, and hides cam5 until LevelFailDelayFun shows it again.
	/// </summary>
	public void level5()
	{
		if (Application.loadedLevelName.ToString().Equals("Level5"))
			{
				print("level5load");
				if(GameObject.Find("enemyTransform1"))
				{
				h1 = GameObject.Find("enemyTransform1").transform.GetComponent<iMove>();
					print("hhhhhhd");

				}
				if(GameObject.Find("enemyTransform2"))
				{
				h2 = GameObject.Find("enemyTransform2").transform.GetComponent<iMove>();
					print("hhhhhhd");
				}


			print("H1 soldier find");
			cam5.SetActive(false);
			}
	}

	public void errorbtnclick()
	{
		this.sound.PlayOneShot(errorsound);
	}


	public void SoundVolume(){
		// PlayerPrefs.GetFloat returns 0 when no music value is saved, which mutes the effects
		// source.
		sound.volume = PlayerPrefs.GetFloat("music");
	}

	/// <summary>
	/// Invoked one second after Start on Level2 to bind h1 to the Soldier, if one exists by then.
	/// </summary>
	public void sol1()
	{
		if (GameObject.Find("Soldier")) {
			h1 = GameObject.Find("Soldier").transform.GetComponent<iMove> ();
		}
	}

	public void comingtarget()
	{
		this.sound.PlayOneShot (incometarget);
	}

	// Use this for initialization
	void Start () {

		// Cash is shown from the saved total, and LevelComFun adds this level's score to the same
		// key.
		totalscore = PlayerPrefs.GetInt ("totalcash");
		cash.text = totalscore.ToString();

		healthOfPlayer = 100;
		Invoke("level5", 2);
		Time.timeScale = 1;
		Loading.SetActive(false);
		// The integer overload excludes its maximum, so tips is 1 or 2.
		tips = UnityEngine.Random.Range(1,3);
		targetEscape.SetActive(false);
		civiliankilled.SetActive(false);
		attackoncarGO.SetActive(false);


		if (Application.loadedLevelName.ToString().Equals("Level2")) {
			Invoke ("comingtarget",1.0f);
		} 

		if (Application.loadedLevelName.ToString().Equals ("Level3")) {
			Invoke ("comingtarget",2.0f);

		}

		// These flags are statics on other classes and would otherwise carry a previous attempt's
		// cause of failure into this scene.
		Hit_Body.civiliankillsound = false;
		Hit_Normal.attackoncar = false;

		cash = cash.GetComponent<Text> ();

		bgmusic = GameObject.Find ("BG").GetComponent<AudioSource> ();
		if(GameObject.Find ("BG3")!=null){
			
			bgmusicCity = GameObject.Find ("BG3").GetComponent<AudioSource> ();
			bgmusicCity.enabled = true;
			bgmusicCity.volume = PlayerPrefs.GetFloat("music");
		}
		// Effect sounds play through the AudioSource on the object named User Interface, and
		// SoundVolume applies their volume a second later.
		sound = GameObject.Find ("User Interface").GetComponent<AudioSource> ();
		Invoke ("SoundVolume", 1.0f);
		Time.timeScale = 1;

		// Reset the static state, since static fields keep their values from the previous scene.
		pauseBool = false;
		levelFailBool = false;
		levelCompBool = false;
		runanimbool = false;
		runanimbool1 = false;
		score = 0;
		Time.timeScale = 1;

		if (Application.loadedLevelName.ToString().Equals("Level1")) {

			if (GameObject.Find ("Soldier")) {
				h1 = GameObject.Find ("Soldier").transform.GetComponent<iMove> ();
			}

		}

		if (Application.loadedLevelName.ToString().Equals("Level2")) {
			Invoke ("sol1",1.0f);
			// Level2 needs an object named Soldier2 carrying an iMove, because this lookup is
			// unguarded and runs at Start.
			h2 = GameObject.Find ("Soldier2").transform.GetComponent<iMove> ();
			solider2 = GameObject.Find ("Soldier2");

		}
		// Every object tagged FemaleCivilian must carry an iMove or the loop throws. The array
		// ends up holding the same objects, which run later speeds up.
		femaleCivilianobj = GameObject.FindGameObjectsWithTag("FemaleCivilian");
		femaleCiviliaans = new GameObject[femaleCivilianobj.Length];


		for (i = 0; i < femaleCivilianobj.Length; i++) {
			femaleCiviliaans [i] = femaleCivilianobj [i].GetComponent<iMove> ().gameObject;
		}

		maleCivilianObj = GameObject.FindGameObjectsWithTag("MaleCivilian");
		maleCiviliansGO = new GameObject[maleCivilianObj.Length];


		for (j = 0; j < maleCivilianObj.Length; j++) {
			maleCiviliansGO [j] =  maleCivilianObj [j].GetComponent<iMove> ().gameObject;
		}



		if (Application.loadedLevelName.ToString().Equals("Level4")) {
			// On Level4 the civilian-kill flag starts set, so any failure there shows the
			// civilian-killed panel and queues the missound clip.
			Hit_Body.civiliankillsound = true;
		}

		AdsManager.Instance.showBanner2();
		AdsManager.Instance.showBanner();
	}

	// Update is called once per frame
	void Update () {
		// Escape toggles pause, and PauseFun itself ignores it once the level has failed or
		// completed.
		if (Input.GetKeyDown ("escape")) 
		{
			PauseFun();
		}
	
	}

	public void levelwait()
	{
		Time.timeScale = 1f;
		Application.LoadLevel (Application.loadedLevel);
	}

	public void restart()
	{
		// Invoke runs on scaled time, so the time scale is restored before scheduling the reload;
		// at zero the 0.3 second delay would never pass.
		Time.timeScale = 1f;

		// The action camera is cleared and set back to normal speed before the scene reloads.
		if (GameObject.Find ("AS_ActionCamera")) {
			GameObject.Find ("AS_ActionCamera").GetComponent<AS_ActionCamera> ().ClearTarget ();
			GameObject.Find ("AS_ActionCamera").GetComponent<AS_ActionCamera> ().TimeSet (1.0f);
		}
		canvas.SetActive (false);
		canvas2.SetActive (false);

		sound.PlayOneShot (clickSound);
		Invoke ("levelwait",0.3f);
		AdsManager.Instance.hideBanner2();
		AdsManager.Instance.hideBanner_Medium2();
	}

	public void nextbtnclick()
	{
		sound.PlayOneShot(clickSound);
		Loading.SetActive(true);
		Time.timeScale = 1f;
		canvas.SetActive(false);
		pauseGM.SetActive(false);
		LevelFailGM.SetActive(false);
		LevelCompleteGM.SetActive(false);
		AdsManager.Instance.hideBanner2();
		AdsManager.Instance.hideBanner_Medium2();

		// Scene order after completion is Level1 to Level2, Level2 to Level3, Level3 to Level4,
		// Level4 to Level6, and Level6 to Level5; Level5 has no successor here.
		if (Application.loadedLevelName.ToString().Equals("Level1"))
		{
				Application.LoadLevel("Level2");
		}

		if (Application.loadedLevelName.ToString().Equals("Level2"))
		{
				Application.LoadLevel("Level3");
		}

		if (Application.loadedLevelName.ToString().Equals("Level3"))
		{
				
			Application.LoadLevel("Level4");
		} 

		if (Application.loadedLevelName.ToString().Equals("Level4"))
		{
			
			Application.LoadLevel("Level6");
		}

		if (Application.loadedLevelName.ToString().Equals("Level6"))
		{
			Application.LoadLevel("Level5");
		}

	}

	/// <summary>
	/// Only the first call schedules the fail panel, and none once the level is complete; later calls
	/// only reactivate cam5 on Level5.
	/// </summary>
	public void LevelFailDelayFun(){
		if (!levelFailBool) 
		{
			// Restores normal time so the two-second Invoke can fire even when the caller froze
			// time, as a drone bullet does before calling this.
			Time.timeScale = 1;
			levelFailBool = true;
			if (!levelCompBool && !pauseBool) {
				Invoke ("LevelFailfun",2);

			}
		} 
		if (Application.loadedLevelName.ToString ().Equals("Level5")) {
			cam5.SetActive (true);
		}

	}
		
	public void missound()
	{
		this.sound.PlayOneShot (watchtargetescape);
	}

	public void LevelFailfun()
	{
		print ("fail");
		// FindGameObjectWithTag returns a single object, so the two calls remove at most two
		// Civilian-tagged objects.
		Destroy (GameObject.FindGameObjectWithTag ("Civilian"));
		Destroy (GameObject.FindGameObjectWithTag ("Civilian"));
		// The escape flag is read here for the panel and cleared below after its sound plays.
		if (EndPoint.enemyescape) {
			targetEscape.SetActive(true);
		}

		pausebtn.SetActive (false);

			// Each cause of failure is a static flag. When it is set, its panel and sound play and
			// the flag is cleared.
			if(Hit_Body.civiliankillsound)
			{
			Hit_Body.civiliankillsound = false;
			civiliankilled.SetActive(true);
			sound.PlayOneShot (missionfailsound);

				// On Level4 the target-escape clip follows two seconds after the fail sound.
				if (Application.loadedLevelName.ToString().Equals("Level4")) {
						Invoke ("missound", 2f);
						}
			}

		if(Hit_Normal.attackoncar)
		{
			Hit_Normal.attackoncar = false;
				attackoncarGO.SetActive(true);
				sound.PlayOneShot (missionfailsound);
		}
		if(EndPoint.enemyescape)
		{
			
			EndPoint.enemyescape = false;
			sound.PlayOneShot (enemyescapesound);
		}



		if (GameObject.Find ("AS_ActionCamera")) {
			GameObject.Find ("AS_ActionCamera").GetComponent<AS_ActionCamera> ().ClearTarget ();
		}
		LevelFailGM.SetActive (true);

		Player.SetActive(false);
		Fire.SetActive (false);
		Zoom.SetActive (false);
		// tips is 1 or 2 from Start, so exactly one tip panel appears.
		if (tips == 1) {
			tip1.SetActive(true);

		} if (tips == 2) {
			tip2.SetActive(true);
		} 
		// When the adfree preference is nonzero no interstitial is scheduled, and ShowHezApp
		// checks the same preference again when it runs.
		if (PlayerPrefs.GetInt ("adfree", 0) == 0) {
			Invoke ("ShowHezApp", 2);
		}

		}
		

	/// <summary>
	/// Sets the completion flag even when a failure or pause blocks the panel, which also stops
	/// later fail calls from scheduling theirs.
	/// </summary>
	public void LevelComDelayFun(){
		levelCompBool = true;
		if (!levelFailBool && !pauseBool) {
			Invoke ("LevelComFun",2);
		}
	}

	public void ShowHezApp(){
		if (PlayerPrefs.GetInt ("adfree", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
			AdsManager.Instance.showBanner_Medium2();
		}
	}

	public void LevelComFun(){
		// The total is reread from PlayerPrefs, so a saved 3000 plus a level score of 2000 saves
		// and shows 5000.
		totalscore = PlayerPrefs.GetInt ("totalcash");
		totalscore = totalscore + score;
		PlayerPrefs.SetInt ("totalcash",totalscore);
		cash.text = totalscore.ToString();
		sound.PlayOneShot(missioncompsound);
		pausebtn.SetActive (false);
		LevelCompleteGM.SetActive(true);
		if (GameObject.Find ("AS_ActionCamera")) {
			GameObject.Find ("AS_ActionCamera").GetComponent<AS_ActionCamera> ().ClearTarget ();
		}
		Player.SetActive (false);
		Fire.SetActive (false);
		Zoom.SetActive (false);
		if (PlayerPrefs.GetInt ("adfree", 0) == 0) {
			Invoke ("ShowHezApp", 2);
		}
	}

	public void actioncamtrue()
	{
		
		if (GameObject.Find ("AS_ActionCamera")) {
			GameObject.Find ("AS_ActionCamera").GetComponent<AS_ActionCamera> ().ac ();
		}
	}

	public void iSoldierMethod()
	{
		isoldier.SetActive(true);
	}

 	/// <summary>
 	/// Each call adds 1000, none once the level has failed. Thresholds are cumulative: Level2
 	/// finishes on the second hit (2000) and Level3 on the third (3000).
 	/// </summary>
 	public void scorefun()
	{
		if (levelFailBool) return;
		score = score + 1000;
		// Level1 completes on its first hit, with a three-second delay before LevelComDelayFun
		// adds its own two.
		if (Application.loadedLevelName.ToString().Equals("Level1")   && score == 1000)
			{
				Invoke ("LevelComDelayFun",3);
				Player.SetActive (false);
			PlayerPrefs.SetInt("Level2Lock",1);


			}
		if (Application.loadedLevelName.ToString().Equals("Level2")) 
		{	
			// On Level2 a hit while the tyre flag is false fails the level, though the score still
			// counts.
			if (!tyrerotation.tyrestop) {
				LevelFailDelayFun();
				sound.PlayOneShot (missionfailsound);
			}
			if (score == 1000) {
				run ();
				Invoke ("actioncamtrue", 1);
			}
			if (score == 2000) {
				LevelComDelayFun ();
				PlayerPrefs.SetInt("Level3Lock",1);

			}
		}
		if (Application.loadedLevelName.ToString().Equals("Level3")) { 
		
			if (score == 2000) {
				Invoke ("actioncamtrue", 1);
		}

			if (score == 3000) {
				LevelComDelayFun ();
				PlayerPrefs.SetInt("Level4Lock",1);
			}
		}
		if (Application.loadedLevelName.ToString().Equals("Level4")) { 

			// Together with the 1000 above, the first Level4 hit reaches 5000 and completes the
			// level at once.
			score = score + 4000;

			if (score == 5000) {
				LevelComDelayFun();
				PlayerPrefs.SetInt("Level5Lock",1);
			}

		}

		// On Level5 every hit restarts enemy movement. The first turns on the action camera and
		// the second fails the level.
		if (Application.loadedLevelName.ToString().Equals("Level5")) {
				run ();
				if (score == 1000) {
					Invoke ("actioncamtrue", 1);
				
				}
				if (score == 2000) {
					LevelFailDelayFun ();

				}

		}


		if (Application.loadedLevelName.ToString().Equals("Level6")) { 

			// Level6 turns on the action camera on its fourth hit, at 4000, and completes on its
			// fifth, at 5000.
			if (score == 4000) {
				Invoke ("actioncamtrue", 1);
			}
			if (score == 5000) {
				LevelComDelayFun ();
				PlayerPrefs.SetInt("Level6Lock",1);
			}
		}
	}

	public void menubtnclick()
	{
		Loading.SetActive(true);
		Time.timeScale = 1f;
		canvas.SetActive(false);
		pauseGM.SetActive(false);
		LevelFailGM.SetActive(false);
		LevelCompleteGM.SetActive(false);
		sound.PlayOneShot(clickSound);
		if (GameObject.Find ("Environment")) {
			Destroy (GameObject.Find ("Environment"),0);
		}
		AdsManager.Instance.hideBanner2();
		AdsManager.Instance.hideBanner_Medium2();
		Application.LoadLevel ("Menu");


		}

	public void PauseFun()
	{
		if (!levelFailBool && !levelCompBool) 
		{

			// Pausing freezes time, hides the player and HUD, and shows ads unless adfree.
			// Resuming reverses this and re-enables the player's Gun component.
			pauseBool = !pauseBool;
			sound.PlayOneShot(clickSound);
			if (pauseBool)
			{
				bgmusic.Pause ();
				// bgmusicCity is only assigned in Start when BG3 exists, so the same lookup guards
				// its use.
				if(GameObject.Find ("BG3")!=null){
					bgmusicCity.Pause();
				}
				Time.timeScale = 0f;
				pauseGM.SetActive(true);
				Player.SetActive(false);
				canvas.SetActive (false);
				pausebtn.SetActive (false);
				if (aditionalCamera) {
					aditionalCamera.SetActive (false);
				}
				if (PlayerPrefs.GetInt ("adfree", 0) == 0) {
					AdsManager.Instance.showUnityAdmob ();
					AdsManager.Instance.showBanner_Medium2 ();
				}
			}
			else if(!pauseBool)
			{
				
				
			if (PlayerPrefs.GetInt ("adfree", 0) == 0) {
				AdsManager.Instance.hideBanner_Medium2 ();
			}
				bgmusic.Play ();
				if (GameObject.Find ("BG3") != null) {
					bgmusicCity.Play ();
				}
				Time.timeScale = 1f;
				pauseGM.SetActive(false);
				pausebtn.SetActive (true);
				Player.SetActive (true);
				Player.GetComponentInChildren<Gun> ().enabled = true;
				canvas.SetActive (true);
				if (aditionalCamera) {
					aditionalCamera.SetActive (true);
				}

			}
		}
	}

	/// <summary>
	/// Starts the chase for the current scene by sending the enemy movers along their waypoints
	/// with the walk animation and raising every civilian mover to speed 3.35.
	/// </summary>
	public void run()
		{

		if (Application.loadedLevelName.ToString().Equals("Level1"))
		{
			if (GameObject.Find ("Soldier"))
			{
				runanimbool = true;

				// The Soldier is sent from waypoint 1, and the stop flags for points 0 and 1 are
				// cleared so it does not halt there.
				h1.currentPoint = 1;
				h1.StartMove();
				h1.StopAtPoint[0] = 0;
				h1.StopAtPoint[1] = 0;
				h1.NextWaypoint();
				h1.PlayWalk();
				if (maleCivilianObj != null) {
					for (j = 0; j < maleCivilianObj.Length; j++) {
						maleCiviliansGO [j].GetComponent<iMove> ().ChangeSpeed (3.35f);
					}
				}
				if (femaleCivilianobj != null) {
					for (i = 0; i < femaleCivilianobj.Length; i++) {
						femaleCiviliaans [i].GetComponent<iMove> ().ChangeSpeed (3.35f);
					}
				}

				this.sound.PlayOneShot (watchtargetescape);
			}
				h1.ChangeSpeed(2.25f);

		}
		if (Application.loadedLevelName.ToString().Equals("Level2"))
		{

				if (GameObject.Find ("Soldier")) {
				// The waiting clip plays only on the first run on Level2, and only while the tyre
				// flag is false.
				if (!runanimbool1 && !tyrerotation.tyrestop) {
					this.sound.PlayOneShot (waittarget);
				}
					runanimbool1 = true;
					h1.currentPoint = 2;
					h1.StartMove ();
					h1.StopAtPoint [0] = 0;
					h1.StopAtPoint [1] = 0;
					h1.NextWaypoint ();
					h1.PlayWalk ();
					h1.ChangeSpeed (2.1f);
				}
				
				// Soldier2 joins the chase from point 4 only when the tyre flag is set; otherwise
				// it is deactivated.
				if (tyrerotation.tyrestop) {
					if (GameObject.Find ("Soldier2")) {

						if (runanimbool1 && tyrerotation.tyrestop) {
						this.sound.PlayOneShot (watchtargetescape);
					}
						runanimbool = true;


						h2.currentPoint = 4;
						h2.StartMove ();
						h2.StopAtPoint [0] = 0;
						h2.StopAtPoint [3] = 0;
						h2.NextWaypoint ();
						h2.PlayWalk ();
						h2.ChangeSpeed (2.1f);
					}
					}else{
					solider2.SetActive (false);
				}
			
			if (maleCivilianObj != null) {
		for (j = 0; j < maleCivilianObj.Length; j++) {
				maleCiviliansGO [j].GetComponent<iMove> ().ChangeSpeed (3.35f);
			}
			}
			if (femaleCivilianobj != null) {
		for (i = 0; i < femaleCivilianobj.Length; i++) {
				femaleCiviliaans [i].GetComponent<iMove> ().ChangeSpeed (3.35f);
			}
			}

		}
		if (Application.loadedLevelName.ToString().Equals("Level5"))
		{
			
			// On Level5 the movers were bound by level5, two seconds after Start. enemyTransform1
			// gets speed 3.45 and enemyTransform2 gets 4.5.
			if (GameObject.Find ("enemyTransform1")) {
				runanimbool = true;

				h1.currentPoint = 2;
				h1.StartMove ();
				h1.StopAtPoint [0] = 0;
				h1.StopAtPoint [1] = 0;
				h1.NextWaypoint ();
				h1.PlayWalk ();
				if (maleCivilianObj != null) {
		for (j = 0; j < maleCivilianObj.Length; j++) {
						maleCiviliansGO [j].GetComponent<iMove> ().ChangeSpeed (3.35f);
					}
				}
				if (femaleCivilianobj != null) {
		for (i = 0; i < femaleCivilianobj.Length; i++) {
						femaleCiviliaans [i].GetComponent<iMove> ().ChangeSpeed (3.35f);
					}
				}

				this.sound.PlayOneShot (watchtargetescape);
				h1.ChangeSpeed(3.45f);
			
			}

			if (GameObject.Find ("enemyTransform2")) {

				runanimbool = true;
				if (maleCivilianObj != null) {
		for (j = 0; j < maleCivilianObj.Length; j++) {
						maleCiviliansGO [j].GetComponent<iMove> ().ChangeSpeed (3.35f);
					}
				}
				if (femaleCivilianobj != null) {
		for (i = 0; i < femaleCivilianobj.Length; i++) {
						femaleCiviliaans [i].GetComponent<iMove> ().ChangeSpeed (3.35f);
					}
				}

				this.sound.PlayOneShot (watchtargetescape);
				h2.ChangeSpeed (4.5f);

			}
		}
		}

	}
