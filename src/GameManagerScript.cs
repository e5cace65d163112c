/*
 * Runs one level of a shooter scene. Start reads PlayerPrefs (SceneName, SceneNumber, LevelNumber
 * and the BuyGun_n flags) to pick the time limit, kill target, reward cash and minimum head shots,
 * activates a random subset of Arr_Enemies, and freezes time behind an objective panel whose text
 * is typed out. ObjectiveBtnController with "Start" unfreezes time and sets GameStart, after which
 * Update counts GameTime down in SMode or spawns enemy clones in EMode. Each frame Update checks,
 * in order, time-out, an empty gun, HP at or below zero and kill_Count reaching killEnemy; the
 * first that fires sets levelFailed or levelCompleted, adds cash to the stored Cash preference and
 * starts a delayed failure or completion panel. Those panels run real-time counter coroutines that
 * tally the head-shot and body-shot figures while Time.timeScale is zero, and this class itself
 * never increments headShotCount, bodyShotCount or kill_Count, so the end checks read those public
 * fields as they stand.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

/// <summary>
/// Calls on audio reach the AudioSource on this same GameObject, and Start needs a
/// GoogleMobileAdsDemoScript beside this component plus active scene objects named SoundController,
/// Player and GamePlayUIManager.
/// </summary>
public class GameManagerScript : MonoBehaviour
{
		/// <summary>
		/// DieCam is instantiated at PlayerDiePosition's position when HP falls to zero or below,
		/// and a clone named PlayerDeadObj(Clone) is destroyed two seconds later by DieCamDestroy.
		/// </summary>
		public GameObject DieCam;
		public GameObject PlayerDiePosition;
		/// <summary>
		/// Enemy objects placed in the scene; SMode activates entries picked through randomNumbers,
		/// while EMode uses them as templates for Instantiate. Each level's activation count must
		/// not exceed this length, e.g. SceneNumber 3 LevelNumber 7 activates LevelNumber + 2 = 9
		/// entries.
		/// </summary>
		public GameObject[] Arr_Enemies;
		/// <summary>
		/// Rebuilt from EnemiesInstentiate on each EMode spawn, holding the six clones of that
		/// wave.
		/// </summary>
		public GameObject[] Arr_EnemyIns;
		public GameObject GameOverPannel, GamePlayCanvas, ObjectivePanel, LevelCompletePannel, SummaryPanel, HeadShotPopupImage, BodyShotPopupImage, btnStartGame, btnUpgradeGun;    
		public GameObject GunView, EnemyInitiatePoint;
		public GameObject AsActionCam;
		public GameObject TimerImage, GunBulletImage;
		/// <summary>
		/// ArrayList of clones spawned in EMode; cleared before each spawn and then copied into
		/// Arr_EnemyIns.
		/// </summary>
		public ArrayList EnemiesInstentiate;
		/// <summary>
		/// These buttons are disabled and re-enabled by CashTimeDelay while the cash total counts
		/// up.
		/// </summary>
		public Button btnGoBack, btnGoBackSecnd, btnNextLevel;
		public Button btnRetry, btnRetrySecnd;
		public Button btnStart;
		/// <summary>
		/// Seconds left in SMode, set per level in Start and lowered by the scaled Time.deltaTime
		/// in Update, so it stays put while Time.timeScale is zero. Time-out fires at 0.5 or less,
		/// and a win needs at least 0.1 left.
		/// </summary>
		public float GameTime;
		/// <summary>
		/// Whole minutes and leftover seconds of GameTime, e.g. 70 gives 1 and 10; used both for
		/// the objective text and the running Timer label.
		/// </summary>
		public float minutes, seconds, miliseconds;
		/// <summary>
		/// Set to true when the level ends, which stops the countdown; it is never cleared within
		/// this class.
		/// </summary>
		public bool timestop;

		//To Check Level Status
		bool levelFailed, levelCompleted;
		/// <summary>
		/// Static, so it is not tied to this instance; set to true when a level is gated behind a
		/// gun not yet bought, together with the GunUpgrade preference.
		/// </summary>
		public static bool UpgradeGunClick;

		/// <summary>
		/// HSKBoolImage and BSKBoolImage request the head-shot or body-shot popup; Update starts a
		/// popup coroutine on every frame either is true, and each coroutine clears its flag only
		/// after one second. GameEndTimer makes the low-time beep start once.
		/// </summary>
		public bool HSKBoolImage, BSKBoolImage, GameStart, GameEndTimer;
		/// <summary>
		/// Static flag read by Update: when true the shout clip plays once and the flag is reset in
		/// the same frame.
		/// </summary>
		public static bool isShouting;

		//String to check objective.
		public string StngObjective, StngLevelCash = "", StngMinHS = "", StrngHSGamePlay, StrngTagLine;

		//Integer
		public int killEnemy, enemyIndex, kill_Count;
		/// <summary>
		/// Read at the end of a level; headShotCount must reach MinHeadShot for a kill target met
		/// to count as a win.
		/// </summary>
		public int headShotCount, bodyShotCount, MinHeadShot;
		/// <summary>
		/// headShotCash and bodyShotCash are fixed at 20 and 10 in Start; totalCash is what gets
		/// added to the stored Cash preference when the level ends, and levelCash is part of it
		/// only on a win.
		/// </summary>
		public int totalCash, levelCash, headShotCash, bodyShotCash;
		/// <summary>
		/// Summary figures filled once at level end and then counted up on the summary panel.
		/// </summary>
		public int HeadSAmount, BodySAmount, TotalHBSAmount, totalKilled;
		/// <summary>
		/// Number n of the first BuyGun_n preference that reads 0, searched from 1 to 8; stays 0
		/// when all eight are nonzero.
		/// </summary>
		private int gunLockIndex;

		//Text
		public Text Timer, HSA_Text, BSA_Text, TBHSA_Text, LC_Text, TK_Text, HSK_Text, BSK_Text, CE_Text, EC_Text, HSGamePlay_Text; 
		/// <summary>
		/// ReasonText shows the failure reason written by whichever end check fires.
		/// </summary>
		public Text ReasonText, LevelDetail, LevelDetailPauseTxt, LevelCashText;  
		public Text MinHeadShotText, MinHeadShotPauseTxt, UpgradeGunText, TagLineText;
		/// <summary>
		/// Shows enemies left: in SMode it starts at killEnemy and EnemyCountSlider lowers it by
		/// one per call; in EMode it is reset to the wave size on each spawn.
		/// </summary>
		public Slider EnemyCount;
		/// <summary>
		/// Permutation of 0 to Arr_Enemies.Length - 1 from DecimalRandomGenerate; taking its first
		/// k entries picks k distinct enemies.
		/// </summary>
		public int[] randomNumbers;

		public AudioSource Typingsound, ScoringSound, BtnClickSound, EnemyShoutSound, TimerSound, PlayerDeathSound;
		/// <summary>
		/// Read only for BulletsCheck, which ends an SMode level as a failure when true.
		/// </summary>
		GamePlay_UIScript GunBulletHandling;
		//New Scripts
		DamageManagerS PlayerHealth;
		Gun GunManager;
		AIScript AIScript;
		SoundController SoundController;
	//EMode Variables
	public GameObject EnemiesIns;
	/// <summary>
	/// Gate for the EMode spawn: once true, Update stops spawning; this class sets it to true only
	/// in the spawn branch and to false only in Start.
	/// </summary>
	public bool EModeEnemy;
		// Use this for initialization
		void Start ()
		{  //used for gun locking and unLocking on LevelLoadScreen.
		// Pick gunLockIndex as the first gun not bought: with BuyGun_1 and BuyGun_2 at 1 and
		// BuyGun_3 at 0 the chain stops at 3. Missing keys read as 0 from PlayerPrefs.GetInt, so
		// with no stored flags it gives 1.
		if (PlayerPrefs.GetInt ("BuyGun_1") == 0) {
			gunLockIndex = 1;
		}
		else if (PlayerPrefs.GetInt ("BuyGun_2") == 0) {
			gunLockIndex = 2;
		}
		else if (PlayerPrefs.GetInt ("BuyGun_3") == 0) {
			gunLockIndex = 3;
		}
		else if (PlayerPrefs.GetInt ("BuyGun_4") == 0) {
			gunLockIndex = 4;
		}
		else if (PlayerPrefs.GetInt ("BuyGun_5") == 0) {
			gunLockIndex = 5;
		}
		else if (PlayerPrefs.GetInt ("BuyGun_6") == 0) {
			gunLockIndex = 6;
		}
		else if (PlayerPrefs.GetInt ("BuyGun_7") == 0) {
			gunLockIndex = 7;
		}
		else if (PlayerPrefs.GetInt ("BuyGun_8") == 0) {
			gunLockIndex = 8;
		}


		// Reset per-level flags; isShouting and UpgradeGunClick are static, so without this their
		// values from an earlier scene would carry over.
		GameEndTimer = false;
		isShouting = false;

		EnemiesInstentiate = new ArrayList ();

		// Creating a named GameObject adds an empty object to the active scene, used only as the
		// parent of EMode clones.
		EnemiesIns = new GameObject ("EnemiesIns");
		EModeEnemy = false;

		// The action camera stays on and the gun view off until the Start button is pressed.
		AsActionCam.SetActive (true);
		GunView.SetActive (false);
		UpgradeGunClick = false;
				
		// These lookups need active objects named exactly SoundController, Player and
		// GamePlayUIManager; GameObject.Find returns null otherwise and the GetComponent call on
		// it then throws.
		SoundController = GameObject.Find ("SoundController").GetComponent<SoundController> ();

		GunManager = GameObject.Find ("Player").GetComponent<Gun> ();
		GunBulletHandling = GameObject.Find ("GamePlayUIManager").GetComponent<GamePlay_UIScript> ();
		PlayerHealth = GameObject.Find ("Player").GetComponent<DamageManagerS> ();
		HSKBoolImage = false;
				BSKBoolImage = false;
				// Per-shot rewards used in every cash formula below: 20 per head shot, 10 per body
				// shot.
				bodyShotCash = 10;
				headShotCash = 20;       
				kill_Count = 0;
				totalCash = 0;

				GameStart = false;
				levelFailed = false;
				levelCompleted = false;

				// Freeze scaled time so nothing moves behind the objective panel;
				// ObjectiveBtnController sets it back to 1. Only real-time waits such as
				// WaitForRealSeconds keep advancing meanwhile.
				Time.timeScale = 0;

				ObjectivePanel.SetActive (true);
				GamePlayCanvas.SetActive (false);

				// Player input stays off until Start is pressed; the end-of-level coroutines turn
				// it off again.
				GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled = false;
				timestop = false;

				// Each SMode branch below sets GameTime, killEnemy, levelCash and usually
				// MinHeadShot, builds the objective strings and activates enemies; a scene or
				// level number with no branch leaves those fields as they were.
				if (PlayerPrefs.GetString ("SceneName") == "SMode") {
						// Areas 1 to 3 activate distinct enemies from this permutation.
						DecimalRandomGenerate (Arr_Enemies.Length);

						// Scene 0 draws the permutation again inside every level branch, so the
						// enemies it activates come from that second draw.
						if (PlayerPrefs.GetInt ("SceneNumber") == 0) {

								// Level 0 of scene 0: 60 s gives minutes 1 and seconds 0, so the
								// objective reads "Kill 2 enemies in 1 Min." and LevelNumber + 2 =
								// 2 enemies are activated.
								if (PlayerPrefs.GetInt ("LevelNumber") == 0) {
										//Level One
										GameTime = 60f;//LevelTime
										killEnemy = 2;
										levelCash = 80;
										MinHeadShot = 0;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StrngTagLine = "The City Needs You"; 
					
										DecimalRandomGenerate (Arr_Enemies.Length);
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 2); i++) {
												Arr_Enemies [randomNumbers [i]].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
										// MinHeadShot is not assigned in this branch, so it keeps
										// whatever value the field held, and StngMinHS stays empty
										// so no head-shot line is typed.
										GameTime = 60f;//LevelTime
										killEnemy = 3;
										levelCash = 100;

										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StrngTagLine = "Its Time !"; 
										DecimalRandomGenerate (Arr_Enemies.Length);

										// LevelNumber + 2 = 3 enemies for a kill target of 3.
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 2); i++) {
												Arr_Enemies [randomNumbers [i]].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
										GameTime = 60f;//LevelTime
										killEnemy = 3;
										levelCash = 100;
										// MinHeadShot 1 means a win here needs a head shot, and
										// StngMinHS adds a third typed line; only LevelNumber + 1
										// = 3 enemies appear.
										MinHeadShot = 1;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
					
										StrngTagLine = "Let's check how skilled You are !";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
										DecimalRandomGenerate (Arr_Enemies.Length);
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 1); i++) {
												Arr_Enemies [randomNumbers [i]].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
										GameTime = 60f;//LevelTime
										killEnemy = 3;
										levelCash = 120;
										MinHeadShot = 2;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
					
										StrngTagLine = "Hit on the Right Target!";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
										DecimalRandomGenerate (Arr_Enemies.Length);
										// From level 3 on, scene 0 activates exactly LevelNumber
										// enemies: 3 here, up to 7 at level 7.
										for (int rand_i = 0; rand_i < (PlayerPrefs.GetInt ("LevelNumber")); rand_i++) {
												Arr_Enemies [randomNumbers [rand_i]].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
										// Level 4 is gated on BuyGun_1: without it, the start
										// button is swapped for the upgrade button, the level
										// details are hidden and GunUpgrade receives gunLockIndex,
										// which is 1 here because the chain in Start stops at the
										// same key. The level values below are still assigned
										// either way.
										if (PlayerPrefs.GetInt ("BuyGun_1") == 0) {
												btnStartGame.SetActive (false);
												btnUpgradeGun.SetActive (true);
												UpgradeGunText.enabled = true;
												TagLineText.enabled = false;
												LevelDetail.enabled = false;
												LevelCashText.enabled = false;
												MinHeadShotText.enabled = false;
												
												PlayerPrefs.SetInt ("GunUpgrade", gunLockIndex);
												UpgradeGunClick = true;
										} else {
												btnStartGame.SetActive (true);
												btnUpgradeGun.SetActive (false); 
												UpgradeGunText.enabled = false;
												TagLineText.enabled = true;
												LevelDetail.enabled = true;
												LevelCashText.enabled = true;
												MinHeadShotText.enabled = true;
										}

										GameTime = 60f;//LevelTime
										killEnemy = 3;
										levelCash = 140;
										MinHeadShot = 3;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min.";
										StrngTagLine = "Time to prove your skills !"; 
										StngLevelCash = "Level Cash: $ " + levelCash;
										// The upgrade text is assigned in each gated level whether
										// or not its label is shown.
										UpgradeGunText.text = "Upgraded Gun Needed " ;

					
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										DecimalRandomGenerate (Arr_Enemies.Length);
										for (int rand_i = 0; rand_i < (PlayerPrefs.GetInt ("LevelNumber")); rand_i++) {
												Arr_Enemies [randomNumbers [rand_i]].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
										// 70 s splits into 1 minute and 10 seconds, so this
										// objective reads "Kill 4 enemies in 1 Min 10 sec."
										GameTime = 70f;//LevelTime
										killEnemy = 4;
										levelCash = 160;
										MinHeadShot = 2;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
					
										StrngTagLine = "More HeadShots, More Cash";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										DecimalRandomGenerate (Arr_Enemies.Length);
										for (int rand_i = 0; rand_i < (PlayerPrefs.GetInt ("LevelNumber")); rand_i++) {
												Arr_Enemies [randomNumbers [rand_i]].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
										GameTime = 60f;//LevelTime
										killEnemy = 5;
										levelCash = 200;
										MinHeadShot = 4;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
					
										StrngTagLine = "Feel like a Real Sniper!";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										DecimalRandomGenerate (Arr_Enemies.Length);
										for (int rand_i = 0; rand_i < (PlayerPrefs.GetInt ("LevelNumber")); rand_i++) {
												Arr_Enemies [randomNumbers [rand_i]].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
										GameTime = 60f;//LevelTime
										killEnemy = 6;
										levelCash = 250;
										MinHeadShot = 4;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
					
										StrngTagLine = "Now is the Time!";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										DecimalRandomGenerate (Arr_Enemies.Length);
										for (int rand_i = 0; rand_i < (PlayerPrefs.GetInt ("LevelNumber")); rand_i++) {
												Arr_Enemies [randomNumbers [rand_i]].SetActive (true);//LevelWise Enemy Generated
										}
								}
						} else if (PlayerPrefs.GetInt ("SceneNumber") == 1) {

								if (PlayerPrefs.GetInt ("LevelNumber") == 0) {
										// Gated on BuyGun_2; GunUpgrade gets gunLockIndex, which
										// is 2 only when gun 1 is already bought and is 1
										// otherwise.
										if (PlayerPrefs.GetInt ("BuyGun_2") == 0) {
												btnStartGame.SetActive (false);
												btnUpgradeGun.SetActive (true);
												UpgradeGunText.enabled = true;
												TagLineText.enabled = false;
												LevelDetail.enabled = false;
												LevelCashText.enabled = false;
												MinHeadShotText.enabled = false;

												PlayerPrefs.SetInt ("GunUpgrade", gunLockIndex);
												UpgradeGunClick = true;
										} else {
												btnStartGame.SetActive (true);
												btnUpgradeGun.SetActive (false); 
												UpgradeGunText.enabled = false;
												TagLineText.enabled = true;
												LevelDetail.enabled = true;
												LevelCashText.enabled = true;
												MinHeadShotText.enabled = true;
										}
										//Level One
										GameTime = 30f;//LevelTime
										killEnemy = 3;
										levelCash = 200;
										MinHeadShot = 0;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
					
										StrngTagLine = "Its Time to Show!";
										// Under a minute, minutes is 0, so the objective quotes
										// seconds alone: "Kill 3 enemies in 30 Sec".
										StngObjective = "Kill " + killEnemy + " enemies in " + seconds + " Sec ";
										StngLevelCash = "Level Cash: $ " + levelCash;
										UpgradeGunText.text = "Upgraded Gun Needed " ;
					
										// Scenes 1 to 3 index the permutation drawn at the top of
										// the SMode branch; enemyIndex ends holding the last index
										// activated.
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 3); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
										GameTime = 40f;//LevelTime
										killEnemy = 4;
										levelCash = 220;
										MinHeadShot = 0;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Time to prove your skills !"; 
										StngObjective = "Kill " + killEnemy + " enemies in " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
					
										// LevelNumber + 4 = 5 enemies for a kill target of 4.
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 4); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
										GameTime = 45f;//LevelTime
										killEnemy = 4;
										levelCash = 220;
										MinHeadShot = 2;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Need your shooting skills !";
										StngObjective = "Kill " + killEnemy + " enemies in " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;

										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 3); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
										GameTime = 70f;//LevelTime
										killEnemy = 5;
										levelCash = 240;
										MinHeadShot = 3;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Do or Die";
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 3); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
										// Gated on BuyGun_3, with the same panel swap as the other
										// gated levels.
										if (PlayerPrefs.GetInt ("BuyGun_3") == 0) {
												btnStartGame.SetActive (false);
												btnUpgradeGun.SetActive (true);
												UpgradeGunText.enabled = true;
												TagLineText.enabled = false;
												LevelDetail.enabled = false;
												LevelCashText.enabled = false;
												MinHeadShotText.enabled = false;
												
												PlayerPrefs.SetInt ("GunUpgrade", gunLockIndex);
												UpgradeGunClick = true;
										} else {
												btnStartGame.SetActive (true);
												btnUpgradeGun.SetActive (false); 
												UpgradeGunText.enabled = false;
												TagLineText.enabled = true;
												LevelDetail.enabled = true;
												LevelCashText.enabled = true;
												MinHeadShotText.enabled = true;
										}
					
										GameTime = 60f;//LevelTime
										killEnemy = 5;
										levelCash = 250;
										MinHeadShot = 4;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Yes! You can do it";
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
										UpgradeGunText.text = "Upgraded Gun Needed " ;

					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 2); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
										GameTime = 80f;//LevelTime
										killEnemy = 6;
										levelCash = 300;
										MinHeadShot = 3;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Be the Best";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 2); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
										GameTime = 60f;//LevelTime
										killEnemy = 6;
										levelCash = 350;
										MinHeadShot = 4;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Nothing is Impossible!";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min ";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 1); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
										GameTime = 70f;//LevelTime
										killEnemy = 6;
										levelCash = 380;
										MinHeadShot = 6;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Now is the Time";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										// LevelNumber alone gives 7 enemies for a target of 6.
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber")); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								}
						} else if (PlayerPrefs.GetInt ("SceneNumber") == 2) {
								if (PlayerPrefs.GetInt ("LevelNumber") == 0) {
										// Gated on BuyGun_4; this is scene 2's first level, at 20
										// s with 2 kills and 2 enemies.
										if (PlayerPrefs.GetInt ("BuyGun_4") == 0) {
												btnStartGame.SetActive (false);
												btnUpgradeGun.SetActive (true);
												UpgradeGunText.enabled = true;
												TagLineText.enabled = false;
												LevelDetail.enabled = false;
												LevelCashText.enabled = false;
												MinHeadShotText.enabled = false;

												PlayerPrefs.SetInt ("GunUpgrade", gunLockIndex);
												UpgradeGunClick = true;
										} else {
												btnStartGame.SetActive (true);
												btnUpgradeGun.SetActive (false); 
												UpgradeGunText.enabled = false;
												TagLineText.enabled = true;
												LevelDetail.enabled = true;
												LevelCashText.enabled = true;
												MinHeadShotText.enabled = true;
										}

										//Level One
										GameTime = 20f;//LevelTime
										killEnemy = 2;
										levelCash = 200;
										MinHeadShot = 0;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Need your shooting skills !";
										StngObjective = "Kill " + killEnemy + " enemies in " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										UpgradeGunText.text = "Upgraded Gun Needed " ;

					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 2); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} 
								else if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
										GameTime = 30f;//LevelTime
										killEnemy = 3;
										levelCash = 250;
										MinHeadShot = 0;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Feel like a Real Sniper!";
										StngObjective = "Kill " + killEnemy + " enemies in " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;

					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 2); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
										GameTime = 60f;//LevelTime
										killEnemy = 3;
										levelCash = 280;
										MinHeadShot = 3;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "More HeadShots, More Cash";
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 1); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
										GameTime = 30f;//LevelTime
										killEnemy = 4;
										levelCash = 300;
										MinHeadShot = 0;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Time to prove your skills !";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
					
					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 1); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
										// Gated on BuyGun_5; StngMinHS is not set in this branch,
										// so no minimum head-shot line is typed, while MinHeadShot
										// 4 is still checked at completion.
										if (PlayerPrefs.GetInt ("BuyGun_5") == 0) {
												btnStartGame.SetActive (false);
												btnUpgradeGun.SetActive (true);
												UpgradeGunText.enabled = true;
												TagLineText.enabled = false;
												LevelDetail.enabled = false;
												LevelCashText.enabled = false;
												MinHeadShotText.enabled = false;
												
												PlayerPrefs.SetInt ("GunUpgrade", gunLockIndex);
												UpgradeGunClick = true;
										} else {
												btnStartGame.SetActive (true);
												btnUpgradeGun.SetActive (false); 
												UpgradeGunText.enabled = false;
												TagLineText.enabled = true;
												LevelDetail.enabled = true;
												LevelCashText.enabled = true;
												MinHeadShotText.enabled = true;
										}

										GameTime = 60f;//LevelTime
										killEnemy = 4;
										levelCash = 320;
										MinHeadShot = 4;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Now is the Time";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min";
										StngLevelCash = "Level Cash: $ " + levelCash;
										UpgradeGunText.text = "Upgraded Gun Needed " ;

					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 3); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
										GameTime = 80f;//LevelTime
										killEnemy = 5;
										levelCash = 350;
										MinHeadShot = 5;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Nothing is Impossible!";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 1); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
										GameTime = 80f;//LevelTime
										killEnemy = 7;
										levelCash = 350;
										MinHeadShot = 3;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Hit on the Right Target!";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 2); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
										GameTime = 80f;//LevelTime
										killEnemy = 7;
										levelCash = 400;
										MinHeadShot = 5;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Do Or Die!";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 1); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								}
						} else if (PlayerPrefs.GetInt ("SceneNumber") == 3) {
								if (PlayerPrefs.GetInt ("LevelNumber") == 0) {
										// Gated on BuyGun_6; at 40 s with MinHeadShot 2, the
										// objective reads "Kill 2 enemies in 40 sec." and 3
										// enemies are activated.
										if (PlayerPrefs.GetInt ("BuyGun_6") == 0) {
												btnStartGame.SetActive (false);
												btnUpgradeGun.SetActive (true);
												UpgradeGunText.enabled = true;
												TagLineText.enabled = false;
												LevelDetail.enabled = false;
												LevelCashText.enabled = false;
												MinHeadShotText.enabled = false;
												
												PlayerPrefs.SetInt ("GunUpgrade", gunLockIndex);
												UpgradeGunClick = true;
										} else {
												btnStartGame.SetActive (true);
												btnUpgradeGun.SetActive (false); 
												UpgradeGunText.enabled = false;
												TagLineText.enabled = true;
												LevelDetail.enabled = true;
												LevelCashText.enabled = true;
												MinHeadShotText.enabled = true;
										}

										//Level One
										GameTime = 40f;//LevelTime
										killEnemy = 2;
										levelCash = 250;
										MinHeadShot = 2;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
						
										StrngTagLine = "Time to Begin!";
										StngObjective = "Kill " + killEnemy + " enemies in " + seconds + " sec.";
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
										StngLevelCash = "Level Cash: $ " + levelCash;
										UpgradeGunText.text = "Upgraded Gun Needed " ;

					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 3); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
										GameTime = 25f;//LevelTime
										killEnemy = 3;
										levelCash = 300;
										MinHeadShot = 0;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Show Time!";
										StngObjective = "Kill " + killEnemy + " enemies in " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;

					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 2); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
										GameTime = 40f;//LevelTime
										killEnemy = 3;
										levelCash = 350;
										MinHeadShot = 2;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Great Work, Go on!";
										StngObjective = "Kill " + killEnemy + " enemies in " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;

					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 2); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
										GameTime = 40f;//LevelTime
										killEnemy = 4;
										levelCash = 380;
										MinHeadShot = 2;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Feel like a Real Sniper!";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 1); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
										// Gated on BuyGun_7, with the same panel swap as the other
										// gated levels.
										if (PlayerPrefs.GetInt ("BuyGun_7") == 0) {
												btnStartGame.SetActive (false);
												btnUpgradeGun.SetActive (true);
												UpgradeGunText.enabled = true;
												TagLineText.enabled = false;
												LevelDetail.enabled = false;
												LevelCashText.enabled = false;
												MinHeadShotText.enabled = false;
												
												PlayerPrefs.SetInt ("GunUpgrade", gunLockIndex);
												UpgradeGunClick = true;
										} else {
												btnStartGame.SetActive (true);
												btnUpgradeGun.SetActive (false); 
												UpgradeGunText.enabled = false;
												TagLineText.enabled = true;
												LevelDetail.enabled = true;
												LevelCashText.enabled = true;
												MinHeadShotText.enabled = true;
										}
					
										GameTime = 40f;//LevelTime
										killEnemy = 4;
										levelCash = 150;
										MinHeadShot = 4;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Feel like a Real Shooter!";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
										UpgradeGunText.text = "Upgraded Gun Needed " ;

					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 2); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
										GameTime = 60f;//LevelTime
										killEnemy = 5;
										levelCash = 150;
										MinHeadShot = 5;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Need your shooting skills !";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min ";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 1); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
										GameTime = 80f;//LevelTime
										killEnemy = 8;
										levelCash = 170;
										MinHeadShot = 2;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Now is the Time";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										// LevelNumber + 3 = 9 enemies for 8 kills, so Arr_Enemies
										// needs at least 9 entries.
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 3); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
										GameTime = 80f;//LevelTime
										killEnemy = 8;
										levelCash = 200;
										MinHeadShot = 6;
					
										//Time Conversion
										minutes = Mathf.Floor (GameTime / 60);
					
										//Objective Output
										seconds = Mathf.Floor (GameTime - minutes * 60);
										StrngTagLine = "Time to Clear the Garbage";
					
										StngObjective = "Kill " + killEnemy + " enemies in " + minutes + " Min " + seconds + " sec.";
										StngLevelCash = "Level Cash: $ " + levelCash;
										StngMinHS = "Minimum HeadShot: " + MinHeadShot;
					
										for (int i = 0; i < (PlayerPrefs.GetInt ("LevelNumber") + 2); i++) {
												enemyIndex = randomNumbers [i];
												Arr_Enemies [enemyIndex].SetActive (true);//LevelWise Enemy Generated
										}
								}
						}

				} else if (PlayerPrefs.GetString ("SceneName") == "EMode") {

						// EMode sets only the objective; GameTime, killEnemy and the cash and
						// head-shot strings keep their prior values, and enemies come from the
						// spawn branch in Update instead of being activated here.
						if (PlayerPrefs.GetInt ("EMCurrentScene") == 0) {
								StngObjective = " Do your best to survive as long\nas you can!";
						} else if (PlayerPrefs.GetInt ("EMCurrentScene") == 1) {
								StngObjective = " Do your best to survive as long\nas you can!";
						} else if (PlayerPrefs.GetInt ("EMCurrentScene") == 2) {
								StngObjective = " Do your best to survive as long as\nyou can!";
						}

				}
				
				// Typing starts now that StngObjective, StngLevelCash and StngMinHS hold their
				// final values; it also disables btnStart until typing ends.
				Txtdelay ();
				
				TagLineText.text = StrngTagLine;
				
				// The pause panel gets the full text at once, unlike the typed objective panel.
				LevelDetailPauseTxt.text = StngObjective;
				MinHeadShotPauseTxt.text = StngMinHS;
				
				if (PlayerPrefs.GetString ("SceneName") == "SMode") {
						// The slider starts full at the kill target, e.g. 3 for 3 kills, and the
						// label reads 0 / 3.
						EnemyCount.maxValue = killEnemy;
						EnemyCount.value = killEnemy;
						EC_Text.text = kill_Count + " / " + EnemyCount.maxValue;
				}

				// EMode has no countdown and no bullet-out check, so their HUD images are hidden.
				if (PlayerPrefs.GetString ("SceneName") == "EMode") {
						TimerImage.SetActive (false);
						GunBulletImage.SetActive (false);
				}
				// Asks the ads component on this object for an interstitial; the level-end
				// coroutines call ShowInterstitial on the same component.
				GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
		}
		// Update is called once per frame
		void Update ()
		{

			// isShouting is checked and cleared in one frame, so each time it is set
			// EnemyShoutSound plays once when sound is on.
			if (isShouting) {

				if (!isShouting) {
						return;
				} else {
						EnemyShoutControl ();
						isShouting = false;
				}

			}
		
				// Holding Home calls OnApplicationQuit on every frame it is held, which only
				// writes MainMenuLoading.
				if (Input.GetKey (KeyCode.Home)) {
						OnApplicationQuit ();				
				}

				// While a flag stays true a new popup coroutine starts each frame; the first to
				// finish after one second clears the flag and hides the image.
				if (HSKBoolImage) {
						HeadShotImage (); 					
				}

				if (BSKBoolImage) {
						BodyShotImage (); 
				}

				//Game timer counts down while the level is running
				if (!timestop && GameStart && PlayerPrefs.GetString ("SceneName") == "SMode") {
						// Scaled time, so the countdown only runs after Start sets timeScale to 1,
						// and it stops once timestop is set.
						GameTime -= Time.deltaTime;
			
						minutes = Mathf.Floor (GameTime / 60);
						seconds = Mathf.Floor (GameTime - minutes * 60);
			
						// Format items 00 and 01 are arguments 0 and 1 with the 00 pattern, so
						// 65.4 s shows 01:05.
						Timer.text = string.Format ("{00:00}:{01:00}", minutes, seconds);//Displaying seconds and minutes
						// Logic thru conditional statement -> if kill_Count is equals to killEnemy in a level than the player wins
				} else if (PlayerPrefs.GetString ("SceneName") == "EMode" && kill_Count % 4 == 0 && !EModeEnemy) {
			if (EModeEnemy) {
				return;
			}
			// EMode wave spawn: runs when kill_Count is a multiple of 4, including 0 at the start,
			// and EModeEnemy is false. It resets kill_Count, draws a new permutation and clones
			// randomNumbers[0] to [5], so Arr_Enemies needs at least six entries.
			EnemiesInstentiate.Clear ();
			EModeEnemy = true;
			kill_Count = 0;
						DecimalRandomGenerate (Arr_Enemies.Length);
						for (int i = 0; i <= 5; i++) {
								// Each clone starts at EnemyInitiatePoint with no rotation and is
								// parented under EnemiesIns.
								GameObject enemy = (GameObject)Instantiate (Arr_Enemies [randomNumbers [i]], EnemyInitiatePoint.transform.position, Quaternion.identity);
				enemy.transform.parent = EnemiesIns.transform;
								EnemiesInstentiate.Add (enemy);
						}

						// The ArrayList is copied into a typed array so the clones can be
						// activated and counted; the slider is then reset to the wave size of six.
						Arr_EnemyIns = new GameObject[EnemiesInstentiate.Count];
						EnemiesInstentiate.CopyTo (Arr_EnemyIns);
						
						// Instantiate copies the template's active state, so clones of inactive
						// Arr_Enemies entries would stay hidden without this.
						foreach (GameObject enemy in Arr_EnemyIns)
				enemy.SetActive (true);

						EnemyCount.maxValue = Arr_EnemyIns.Length;
						EnemyCount.value = Arr_EnemyIns.Length;
				} 

				// Time-out fires once GameTime is 0.5 s or less in an SMode level still in play.
				// GameObject.Find only returns active objects, so while any of the four panels is
				// open, including the objective panel shown at start, the return ends this Update
				// call and skips all later checks this frame.
				if (GameTime <= 0.5 && !levelFailed && !levelCompleted && PlayerPrefs.GetString ("SceneName") == "SMode" && PlayerHealth.HP >= 0)
				if (GameObject.Find ("LevelFailedPanel") || GameObject.Find ("PausePanel") || GameObject.Find ("LevelCompletedPanel") || GameObject.Find ("ObjectivePanel")) {
						return;
					} else {
					if (levelFailed) {
						return;
					}
					if (GameTime <= 0.5) {
						
								ReasonText.text = " ' Time Out ' ";
								
						}//when Game timer reaches End  
						// Failure pays only the shots: 2 head shots and 3 body shots give 20 * 2 +
						// 10 * 3 = 70, added to the stored Cash without levelCash. Setting
						// levelFailed and timestop stops this block and the countdown.
						totalCash = (headShotCash * headShotCount) + (bodyShotCash * bodyShotCount);
											HeadSAmount = (headShotCash * headShotCount);
											BodySAmount = (bodyShotCash * bodyShotCount);
											TotalHBSAmount = HeadSAmount + BodySAmount;
											totalKilled = headShotCount + bodyShotCount;
											PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + totalCash);
											levelFailed = true;
											timestop = true;
											// Music is stopped only when the music preference is
											// 1.
											if (PlayerPrefs.GetInt ("music") == 1)
												SoundController.Musix.Stop ();
											// The failure panel appears after a two-second scaled
											// delay.
											LF_Panel ();
										}

						//To intiate timer end click sound
						if (!GameEndTimer && GameTime < 11 && !levelFailed && !levelCompleted && PlayerPrefs.GetString ("SceneName") == "SMode") {
				// Under 11 s left, the repeating beep starts once; GameEndTimer is set even with
				// sound off, so the check does not fire again.
				if (PlayerPrefs.GetInt ("sound") == 1)
							TimerEnd ();//to make a rapid sound
				GameEndTimer = true;
		}

		//when players does not have bullets to shoot
		if (GunBulletHandling.BulletsCheck && !levelFailed && !levelCompleted && PlayerPrefs.GetString ("SceneName") == "SMode") {

			// Out of bullets: same panel guard and same shots-only payout as the time-out, with
			// the reason text Bullets End.
			if (GameObject.Find ("LevelFailedPanel") || GameObject.Find ("PausePanel") || GameObject.Find ("LevelCompletedPanel") || GameObject.Find ("ObjectivePanel")) {
				return;
			} else {
				if (levelFailed) {
					return;
				}
				if (GunBulletHandling.BulletsCheck) {
										ReasonText.text = " ' Bullets End ' ";

								}
								totalCash = (headShotCash * headShotCount) + (bodyShotCash * bodyShotCount);
											HeadSAmount = (headShotCash * headShotCount);
											BodySAmount = (bodyShotCash * bodyShotCount);
											TotalHBSAmount = HeadSAmount + BodySAmount;
											totalKilled = headShotCount + bodyShotCount;
											PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + totalCash);
											levelFailed = true;
											timestop = true;
											if (PlayerPrefs.GetInt ("music") == 1)
												SoundController.Musix.Stop ();
											LF_Panel ();
										}
				}


		//when player dies
		if (PlayerHealth.HP <= 0) {
			// HP at or below zero: after the panel guard and a check that the level has not
			// already ended, spawns DieCam at PlayerDiePosition, schedules DieCamDestroy two
			// seconds later and fails the level. Unlike the other end checks, this one has no
			// SMode condition.
			if (GameObject.Find ("LevelFailedPanel") || GameObject.Find ("PausePanel") || GameObject.Find ("LevelCompletedPanel") || GameObject.Find ("ObjectivePanel")) {
				return;
			} else {
				if (levelFailed || levelCompleted) {
					return;
				}
				if (PlayerHealth.HP <= 0) {									

					Instantiate(DieCam,PlayerDiePosition.transform.position,Quaternion.identity);
					Invoke("DieCamDestroy",2);
										ReasonText.text = " ' You Died ' ";
				}
								if (PlayerHealth.HP <= 0) {
				// The death clip plays through this object's AudioSource when sound is on.
				if (PlayerPrefs.GetInt ("sound") == 1)
										audio.PlayOneShot (PlayerDeathSound.clip);
									}
									totalCash = (headShotCash * headShotCount) + (bodyShotCash * bodyShotCount);
											HeadSAmount = (headShotCash * headShotCount);
											BodySAmount = (bodyShotCash * bodyShotCount);
											TotalHBSAmount = HeadSAmount + BodySAmount;
											totalKilled = headShotCount + bodyShotCount;
											PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + totalCash);
											levelFailed = true;
											timestop = true;
											if (PlayerPrefs.GetInt ("music") == 1)
												SoundController.Musix.Stop ();
											// The gun view is hidden only on this failure path.
											GunView.SetActive (false);
											LF_Panel ();
										}
		}

										//when objective is achived.
										if (!levelCompleted && !levelFailed && kill_Count == killEnemy && PlayerHealth.HP >= 0 && PlayerPrefs.GetString ("SceneName") == "SMode" && GameTime >= 0.1)
										if (GameObject.Find ("LevelFailedPanel") || GameObject.Find ("PausePanel") || GameObject.Find ("LevelCompletedPanel") || GameObject.Find ("ObjectivePanel")) {
												return;
										} else {
					// Reached when kill_Count exactly equals killEnemy with at least 0.1 s left in
					// an SMode level, after the same panel guard as above.
					if (levelCompleted) {
						return;
					}
											// Marking the level complete before branching means
											// this block runs once, whether it ends in a win or in
											// the head-shot failure.
											levelCompleted = true;
											timestop = true;
											if (headShotCount >= MinHeadShot) {
													// Win: the unlock key is SceneNumber, _LevelLock_
													// and the next level, so scene 1 level 3 writes
													// 1_LevelLock_4. Finishing level 7 or higher also
													// writes SceneLock_ with the next scene, e.g.
													// SceneLock_2 from scene 1.
													int LevelLock = PlayerPrefs.GetInt ("LevelNumber") + 1;
													PlayerPrefs.SetInt (PlayerPrefs.GetInt ("SceneNumber") + "_LevelLock_" + LevelLock, 1);
								
													if (PlayerPrefs.GetInt ("LevelNumber") >= 7) {
															int SecndLock = PlayerPrefs.GetInt ("SceneNumber") + 1;
															PlayerPrefs.SetInt ("SceneLock_" + SecndLock, 1);
													}
													
													// The win payout adds levelCash: at 160 with 2 head
													// shots and 1 body shot, 160 + 40 + 10 = 210.
													totalCash = ((levelCash) + (headShotCash * headShotCount) + (bodyShotCash * bodyShotCount));
													HeadSAmount = (headShotCash * headShotCount);
													BodySAmount = (bodyShotCash * bodyShotCount);
													TotalHBSAmount = HeadSAmount + BodySAmount;
													totalKilled = headShotCount + bodyShotCount;
													PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + totalCash);
													
													if (PlayerPrefs.GetInt ("music") == 1)
														SoundController.Musix.Stop ();
													
													LC_Panel ();
												} else {
													// Too few head shots: the kill target was met but
													// the level fails, paying shots only and showing
													// Objective Incomplete.
													totalCash = (headShotCash * headShotCount) + (bodyShotCash * bodyShotCount);
													HeadSAmount = (headShotCash * headShotCount);
													BodySAmount = (bodyShotCash * bodyShotCount);
													TotalHBSAmount = HeadSAmount + BodySAmount;
													totalKilled = headShotCount + bodyShotCount;

													Debug.Log ("HeadShotAmount" + HeadSAmount + "BodyShotAmount" + BodySAmount);
													Debug.Log ("HeadShott" + headShotCount + "BodyShott" + bodyShotCount);
													
													PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + totalCash);
													
													if (headShotCount < MinHeadShot) {
															ReasonText.text = " ' Objective Incomplete ' ";
														}
														
													if (PlayerPrefs.GetInt ("music") == 1)
														SoundController.Musix.Stop ();
														
													LF_Panel ();


												}
										}
								
				
				
		}

		/// <summary>
		/// Destroys the active object named PlayerDeadObj(Clone), the name Unity gives an instance
		/// of a prefab called PlayerDeadObj; called through Invoke two seconds after the death
		/// camera is spawned.
		/// </summary>
		public void DieCamDestroy(){
				
				Destroy (GameObject.Find("PlayerDeadObj(Clone)"));
		}
		//for timer End to make a catch sound
		public void TimerEnd ()
		{
				
				StartCoroutine (EnumTimerEnd ());
		
		}
		
		public IEnumerator EnumTimerEnd ()
		{
				
				// Plays the beep, waits one scaled second and restarts itself while the SMode
				// level is still running, giving one beep per second until the level ends; once
				// timeScale is 0 the wait does not finish.
				TimerSound.Play ();
				yield return new WaitForSeconds (1.0f);
				if (!levelFailed && !levelCompleted && PlayerPrefs.GetString ("SceneName") == "SMode" && PlayerHealth.HP >= 0) {
						StartCoroutine (EnumTimerEnd ());
				}
		
		}
		
		// Level Failed
		public void LF_Panel ()
		{
				StartCoroutine (LevelfailedTimeDelay ());
		}
		
		public IEnumerator LevelfailedTimeDelay ()
		{
				// Two scaled seconds pass before the panel, so the world keeps running briefly
				// after failure; then timeScale goes to 0 and the summary counters run on real
				// time.
				yield return new WaitForSeconds (2.0f);
				GameOverPannel.SetActive (true);
		SummaryPanel.SetActive (true);
				Summary ();
				Time.timeScale = 0;
				GamePlayCanvas.SetActive (false);
				// Both player controllers are turned off, so input does nothing behind the panel.
				GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled = false;
				GameObject.Find ("Player").GetComponent<FPSController> ().enabled = false;
		// The interstitial is shown only when the parsed switch str_AMinterstitial_onfail equals
		// the string 1.
		if (JsonParsing.str_AMinterstitial_onfail == "1") {
			GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		} 
		}
		
		// Level Completed
		public void LC_Panel ()
		{
				StartCoroutine (LevelCompleteTimeDelay ());
		}
		
		public IEnumerator LevelCompleteTimeDelay ()
		{
				// Same sequence as the failure delay plus the level cash counter, with the ad
				// gated on the on-complete switch.
				yield return new WaitForSeconds (2.0f);
				LevelCompletePannel.SetActive (true);
				SummaryPanel.SetActive (true);
				LevelCashSummary ();
				Summary ();
				GamePlayCanvas.SetActive (false);
				Time.timeScale = 0;
				GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled = false;
				GameObject.Find ("Player").GetComponent<FPSController> ().enabled = false;
		if (JsonParsing.str_AMinterstitial_oncomplete == "1") {
			GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		}
		}
		
		public void LevelCashSummary ()
		{
				StartCoroutine (LevelCashTimeDelay ());
		}
		
		public IEnumerator LevelCashTimeDelay ()
		{
				// Counts LC_Text from 0 to levelCash inclusive, one step per WaitForRealSeconds of
				// 0.0001 s, which lasts about a frame, so 160 takes roughly 161 frames.
				int Cash = 0;
				while (Cash <= levelCash) {
						yield return StartCoroutine (WaitForRealSeconds (0.0001f));
						LC_Text.text = Cash.ToString ();
						Cash++;
				}
		}

		/// <summary>
		/// Starts all seven counters at once; each runs on its own real-time waits, so they finish
		/// at different moments.
		/// </summary>
		public void Summary ()
		{
				StartCoroutine (HeadShotTimeDelay ());
				StartCoroutine (HeadShotAmountTimeDelay ());
				StartCoroutine (BodyShotTimeDelay ());
				StartCoroutine (BodyShotAmountTimeDelay ());
		StartCoroutine (TotalKillTimeDelay ());
				StartCoroutine (TotalHBSAmountTimeDelay ());
				StartCoroutine (CashTimeDelay ());
		}
		
		public IEnumerator HeadShotTimeDelay ()
		{
				// Shows 0 up to headShotCount inclusive, 0.3 s apart, so 3 head shots take about
				// 1.2 s.
				int HeadShot = 0;
				while (HeadShot <= headShotCount) {
						yield return StartCoroutine (WaitForRealSeconds (0.3f));
						HSK_Text.text = HeadShot.ToString ();
						HeadShot++;
				}
		}

		public IEnumerator HeadShotAmountTimeDelay ()
		{
				// Ticks one unit per at least 0.01 s, so a head-shot amount of 60 takes about 0.6
				// s, or longer when frames are slower than that.
				int HSAmount = 0;
				while (HSAmount <= HeadSAmount) {
						yield return StartCoroutine (WaitForRealSeconds (0.01f));
						HSA_Text.text = HSAmount.ToString ();
						HSAmount++;
				}
		}

		public IEnumerator BodyShotTimeDelay ()
		{
				// Same 0.3 s step as the head-shot count, ending at bodyShotCount.
				int BodyShot = 0;
				while (BodyShot <= bodyShotCount) {
						yield return StartCoroutine (WaitForRealSeconds (0.3f));
						BSK_Text.text = BodyShot.ToString ();
						BodyShot++;
				}
		}

		public IEnumerator BodyShotAmountTimeDelay ()
		{
				int BSAmount = 0;
				while (BSAmount <= BodySAmount) {
						yield return StartCoroutine (WaitForRealSeconds (0.01f));
						BSA_Text.text = BSAmount.ToString ();
						BSAmount++;
				}
		}

		public IEnumerator TotalKillTimeDelay ()
		{
				// Counts up to totalKilled, which is head shots plus body shots rather than
				// kill_Count.
				int Killed = 0;
				while (Killed <= totalKilled) {
						yield return StartCoroutine (WaitForRealSeconds (0.3f));
						TK_Text.text = Killed.ToString ();
						Killed++;
				}
		}
		
		
		public IEnumerator TotalHBSAmountTimeDelay ()
		{
				// Counts to the combined shot amount, HeadSAmount plus BodySAmount, 0.01 s per
				// step.
				int Cash = 0;
				while (Cash <= TotalHBSAmount) {
						yield return StartCoroutine (WaitForRealSeconds (0.01f));
						TBHSA_Text.text = Cash.ToString ();
						Cash++;
				}
		}
		
		public IEnumerator CashTimeDelay ()
		{
				// Counts CE_Text from 1 to totalCash with the scoring sound each step. The end
				// buttons are disabled before each wait and re-enabled after it, so they stay
				// enabled after the last step; with totalCash 0 the loop never runs and the
				// buttons keep their prior state.
				int cash = 1;
				while (cash <= totalCash) {
						btnGoBack.interactable = false;
						btnNextLevel.interactable = false;
						btnGoBackSecnd.interactable = false;
						btnRetry.interactable = false;
						btnRetrySecnd.interactable = false;
						// AudioSource.Play restarts the clip on each step instead of layering
						// copies.
						ScoringSoundControl ();
						yield return StartCoroutine (WaitForRealSeconds (0.0001f));
						CE_Text.text = cash.ToString ();
						btnGoBack.interactable = true;
						btnNextLevel.interactable = true;
						btnGoBackSecnd.interactable = true;
						btnRetry.interactable = true;
						btnRetrySecnd.interactable = true;
						cash++;
				}
		}
		
		public void HeadShotImage ()
		{
				StartCoroutine (HeadShotImageDelay ());
		}
		
		public IEnumerator HeadShotImageDelay ()
		{
				// Shows the popup for one scaled second, then hides it and clears HSKBoolImage.
				HeadShotPopupImage.SetActive (true);
				
				yield return new WaitForSeconds (1.0f);
				HSKBoolImage = false;
				HeadShotPopupImage.SetActive (false);
		}
		
		public void BodyShotImage ()
		{
				StartCoroutine (BodyShotImageDelay ());
		}
		
		public IEnumerator BodyShotImageDelay ()
		{
				BodyShotPopupImage.SetActive (true);
				
				yield return new WaitForSeconds (1.0f);
				BSKBoolImage = false;
				BodyShotPopupImage.SetActive (false);
		}
		
		public void ObjectiveBtnController (string btnName)
		{
				// Each call plays the click, but only the name Start begins play: it shows the gun
				// view, sets timeScale to 1, sets GameStart so the countdown runs, and swaps the
				// objective panel for the gameplay canvas, which also lifts the panel guard in
				// Update.
				BtnSoundControl ();
				
				if (btnName == "Start") {
						GunView.SetActive (true);
						Time.timeScale = 1;
						GameStart = true;
						GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled = true;
						ObjectivePanel.SetActive (false);
						GamePlayCanvas.SetActive (true);
				}
		}
		
		public void DecimalRandomGenerate (int genPos)
		{
				// Fills randomNumbers with a permutation of 0 to genPos - 1 by rejection: each
				// draw is compared with the earlier slots and, on a repeat, pos steps back so the
				// slot is drawn again. For genPos 3, draws 2, 2, 0, 0, 1 give 2, 0, 1.
				// Random.Range with ints excludes genPos, and genPos 0 gives an empty array.
				int pos = 0;
				
				randomNumbers = new int[genPos];
				
				while (pos < randomNumbers.Length) {
						bool duplicateFound = false;
						int randomNum = UnityEngine.Random.Range (0, genPos);
						randomNumbers [pos] = randomNum;
						for (int index = 0; index < pos; index++) {
								if (randomNumbers [index] == randomNumbers [pos]) {
										duplicateFound = true;
										break;
								}
						}
						
						if (duplicateFound) {
								pos--;
						}
						
						pos++;
				}	
				
		}
		
		public void EnemyCountSlider ()
		{
		// SMode lowers the slider and rewrites the label from kill_Count as it stands at the call,
		// e.g. 2 / 5.
		if (PlayerPrefs.GetString ("SceneName") == "SMode") {
			EnemyCount.value--;
			EC_Text.text = kill_Count + " / " + EnemyCount.maxValue;
		}
		// EMode only lowers the slider; no label is updated.
		if (PlayerPrefs.GetString ("SceneName") == "EMode") {
			EnemyCount.value--;
		}
		}
		
		// Waits in real time, so that the counters and the typing run while time is frozen.
		public IEnumerator WaitForRealSeconds (float time)
		{
				// Time.realtimeSinceStartup ignores timeScale, so this wait finishes even while
				// the game is frozen; short waits still yield at least once when the first check
				// comes within the time.
				float start = Time.realtimeSinceStartup;
				while (Time.realtimeSinceStartup < start + time) {
						yield return null;
				}
		}
		
		public void Txtdelay ()
		{
				// btnStart stays disabled until TypeText reaches its end.
				StartCoroutine (TypeText ());
				btnStart.interactable = false;
		}
		
		public IEnumerator TypeText ()
		{
				// Types each string one character per 0.08 s of real time, appending to the
				// label's existing text; "Kill 2 enemies in 1 Min." is 24 characters, about 1.9 s.
				// The typing clip plays per character when sound is on and Typingsound is
				// assigned.
				foreach (char letter in StngObjective.ToCharArray()) {
						LevelDetail.text += letter;
						if (PlayerPrefs.GetInt ("sound") == 1) {//sound on
								if (Typingsound) {
										audio.PlayOneShot (Typingsound.clip);
								}
						}
						yield return StartCoroutine (WaitForRealSeconds (0.08f));
				}
				
				foreach (char letter in StngLevelCash.ToCharArray()) {
						LevelCashText.text += letter;
						if (PlayerPrefs.GetInt ("sound") == 1) {//sound on
								if (Typingsound) {
										audio.PlayOneShot (Typingsound.clip);
								}
						}
						yield return StartCoroutine (WaitForRealSeconds (0.08f));
				}
				
				// StngMinHS is empty on levels without a minimum, so this loop then adds nothing.
				foreach (char letter in StngMinHS.ToCharArray()) {
						MinHeadShotText.text += letter;
						if (PlayerPrefs.GetInt ("sound") == 1) {//sound on
								if (Typingsound) {
										audio.PlayOneShot (Typingsound.clip);
								}
						}
						yield return StartCoroutine (WaitForRealSeconds (0.08f));
				}
				// Only now can Start be pressed, so play never begins while the objective is still
				// being typed.
				btnStart.interactable = true;
		}
		
		public void OnApplicationQuit ()
		{
				// Unity also calls this when the application quits; it only writes MainMenuLoading
				// as 0.
				PlayerPrefs.SetInt ("MainMenuLoading", 0);
		}
		
		public void BtnSoundControl ()
		{
				// The sound helpers all check the sound preference; the button and shout clips
				// play as one-shots through this object's AudioSource.
				if (PlayerPrefs.GetInt ("sound") == 1) {//sound on
						audio.PlayOneShot (BtnClickSound.clip);
				}
		}
		
		public void EnemyShoutControl ()
		{
				if (PlayerPrefs.GetInt ("sound") == 1) {//sound on
						audio.PlayOneShot (EnemyShoutSound.clip);
				}
		}
		
		public void ScoringSoundControl ()
		{
				if (PlayerPrefs.GetInt ("sound") == 1) {//sound on
						
						ScoringSound.Play ();
				}
		}
}
