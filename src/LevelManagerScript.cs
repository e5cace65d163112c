/*
 * Drives the level-selection screen. It shows one world panel at a time from a saved index, locks
 * worlds and their level buttons from saved flags, types out a world's story on its first unlocked
 * visit, and runs a timed loading bar before loading the chosen world's scene. Start rebuilds
 * everything from PlayerPrefs keys "SceneLock_n", "n_LevelLock_m", "SceneNumber" and
 * "StorySceneX", and BtnSceneController keeps the same keys in step as the player pages.
 * SelectLevel stores the level and starts the bar coroutine, which restarts itself until the
 * slider is full; LevelLoading then waits two seconds and picks a scene by the saved world index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelManagerScript : MonoBehaviour {

	/// <summary>
	/// One panel per world; its index matches sceneIndexer and the saved "SceneNumber".
	/// </summary>
	public GameObject[] SceneSwipe;
	/// <summary>
	/// Lock overlay per world, hidden when "SceneLock_&lt;index&gt;" is 1; paging indexes it by
	/// sceneIndexer, so it needs at least as many entries as SceneSwipe.
	/// </summary>
	public GameObject[] SceneLock;
	public GameObject LoadingImage;
	public GameObject NextButton;
	public GameObject PrevButton;

	public GameObject StorySceneOne;
	public GameObject StorySceneTwo;
	public GameObject StorySceneThree;
	public GameObject StorySceneFour;

	/// <summary>
	/// Level buttons of one world; button m is interactable only when
	/// "&lt;world&gt;_LevelLock_&lt;m&gt;" is 1, with world 0 for this array up to 3 for
	/// LevelLockSFour.
	/// </summary>
	public Button[] LevelLockSOne;
	public Button[] LevelLockSTwo;
	public Button[] LevelLockSThree;
	public Button[] LevelLockSFour;

	/// <summary>
	/// Shown only together with its story panel, and kept non-interactable until that story has
	/// finished typing.
	/// </summary>
	public Button btnLetsPlayS1;
	public Button btnLetsPlayS2;
	public Button btnLetsPlayS3;
	public Button btnLetsPlayS4;

	public Text totalCashText;

	public Text storySceneOneText;
	public Text storySceneOneTextPtwo;
	public Text storySceneTwoText;
	public Text storySceneThreeText;
	public Text storySceneFourText;

	/// <summary>
	/// Start overwrites the four main story strings (not the Ptwo one), so inspector values for
	/// them have no effect.
	/// </summary>
	public string storySceneOneStrng;
	public string storySceneOneStrngPtwo;
	public string storySceneTwoStrng;
	public string storySceneThreeStrng;
	public string storySceneFourStrng;

	public Slider LoadingSlider;

	/// <summary>
	/// True from SelectLevel until the bar queues the scene load; the bar coroutine does nothing
	/// while it is false.
	/// </summary>
	public bool Loading;

	/// <summary>
	/// Index of the visible world panel; every change is saved to "SceneNumber", which LevelLoading
	/// reads.
	/// </summary>
	public int sceneIndexer;
	/// <summary>
	/// Level chosen in SelectLevel, passed on to the load once the bar is full.
	/// </summary>
	private int curLevelNum;

	public int checkSceneLoad;

	public AudioSource Typingsound;
	public AudioSource BtnClickSound;
	public AudioSource LevelSelectSound;

	private GunStore_manage GunStore;
	// Use this for initialization
	void Start () {
		// A mission left from its pause or result panel leaves time frozen.
		Time.timeScale = 1;
		// Every play button starts hidden; a story panel shown below re-enables only its own.
		btnLetsPlayS1.gameObject.SetActive(false);
		btnLetsPlayS2.gameObject.SetActive(false);
		btnLetsPlayS3.gameObject.SetActive(false);
		btnLetsPlayS4.gameObject.SetActive(false);
		Loading = false;
			if(!Loading)
		{
			LoadingImage.SetActive(false);
		}
		PrevButton.SetActive(false);

		totalCashText.text = PlayerPrefs.GetInt("Cash").ToString();

		// World 0 is forced unlocked on every visit, so its lock flag is always 1 before the loop
		// reads it.
		PlayerPrefs.SetInt("SceneLock_0",1);

		for(int cnt=0; cnt<= SceneLock.Length-1 ; cnt++)
		{
			if(PlayerPrefs.GetInt("SceneLock_"+cnt)==1)
			{
				Debug.Log("scene1");
				SceneLock[cnt].SetActive(false);
			}
			else
			{
				SceneLock[cnt].SetActive(true);
			}
		}

		// An unset key gives 0, the first world; a saved value outside SceneSwipe leaves every
		// panel hidden.
		sceneIndexer = PlayerPrefs.GetInt("SceneNumber");

		for(int cnt=0; cnt<= SceneSwipe.Length-1 ; cnt++)
		{
			if(cnt == sceneIndexer)
			{
				SceneSwipe[cnt].SetActive(true);
			}
			else
			{
				SceneSwipe[cnt].SetActive(false);
			}
		}

		if(sceneIndexer == SceneSwipe.Length-1)
		{
			NextButton.SetActive(false);
		}
		else
		{
			NextButton.SetActive(true);
		}
		if(sceneIndexer == 0)
		{
			PrevButton.SetActive(false);
		}
		else
		{
			PrevButton.SetActive(true);
		}

		storySceneOneStrng ="Your Hometown is occupied by enemy\nforces. They're patrolling city streets\nbut luckily, unaware of your presence.\nTake the advantage and vacate your\ntown!";
		storySceneTwoStrng ="After getting repelled  from your town,\ncivil fighters now intend to take control\nover military base.\nTake your position and defend your\n base!";
		storySceneThreeStrng ="Getting the idea of your ultimate\nstrength after being defeated by\nyour defensive strategy. They have\nnow decided to infiltrate  your desert\nbase considering it a weak link in your\ndefensive chain.\nGet there and prove them wrong!";
		storySceneFourStrng ="Enough is Enough!\nNow is the time to attack the enemy\nterritory and take their roots out\nfor good.\nBlast their tiny lives into even tiny bits!";
		// On the first visit the story is shown and typed, and the flag is set to 1 so later
		// visits skip it.
		if(PlayerPrefs.GetInt("StorySceneOne")==0)
		{

			StorySceneOne.SetActive(true);
			btnLetsPlayS1.gameObject.SetActive(true);
			PlayerPrefs.SetInt("StorySceneOne",1);
			Txtdelay();
		}
		// Level 0 of each world follows its world lock: for example, if "SceneLock_2" is 1,
		// "2_LevelLock_0" becomes 1 and the first LevelLockSThree button turns interactable.
		if(PlayerPrefs.GetInt("SceneLock_0")==1)
		{
			PlayerPrefs.SetInt("0_LevelLock_0",1);
		} else {
			PlayerPrefs.SetInt("0_LevelLock_0",0);
		}
		if(PlayerPrefs.GetInt("SceneLock_1")==1)
		{
			PlayerPrefs.SetInt("1_LevelLock_0",1);
		} else {
			PlayerPrefs.SetInt("1_LevelLock_0",0);
		}
		if(PlayerPrefs.GetInt("SceneLock_2")==1)
		{
			PlayerPrefs.SetInt("2_LevelLock_0",1);
		} else {
			PlayerPrefs.SetInt("2_LevelLock_0",0);
		}
		if(PlayerPrefs.GetInt("SceneLock_3")==1)
		{
			PlayerPrefs.SetInt("3_LevelLock_0",1);
		} else {
			PlayerPrefs.SetInt("3_LevelLock_0",0);
		}

		// Flags for levels past 0 are only read here, never written; a missing key reads as 0, so
		// that button stays disabled.
		for(int cnt=0; cnt<= LevelLockSOne.Length-1 ; cnt++)
		{
			if(PlayerPrefs.GetInt("0_LevelLock_"+cnt)==1)
			{
				LevelLockSOne[cnt].interactable = true;
			}
			else
			{
				LevelLockSOne[cnt].interactable = false;
			}
		}
		for(int cnt=0; cnt<= LevelLockSTwo.Length-1 ; cnt++)
		{
			if(PlayerPrefs.GetInt("1_LevelLock_"+cnt)==1)
			{
				LevelLockSTwo[cnt].interactable = true;
			}
			else
			{
				LevelLockSTwo[cnt].interactable = false;
			}
		}
		for(int cnt=0; cnt<= LevelLockSThree.Length-1 ; cnt++)
		{
			if(PlayerPrefs.GetInt("2_LevelLock_"+cnt)==1)
			{
				LevelLockSThree[cnt].interactable = true;
			}
			else
			{
				LevelLockSThree[cnt].interactable = false;
			}
		}

		for(int cnt=0; cnt<= LevelLockSFour.Length-1 ; cnt++)
		{
			if(PlayerPrefs.GetInt("3_LevelLock_"+cnt)==1)
			{
				LevelLockSFour[cnt].interactable = true;
			}
			else
			{
				LevelLockSFour[cnt].interactable = false;
			}
		}
		// Asks the ad component on this object for an interstitial, which SelectLevel may later
		// show.
		this.gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
	}

	void Update()
	{
		// Holding Home clears "MainMenuLoading" just as quitting does, so the main menu runs its
		// loading bar again on its next Start.
		if (Input.GetKey (KeyCode.Home)) {
			
			OnApplicationQuit ();
		}
	}
	/// <summary>
	/// Pages the world panels for "Next" or "Prev"; any other name only refreshes the arrows. A
	/// move saves the new index, shows only that panel, hides its lock if unlocked, and on the
	/// first arrival at unlocked world 1, 2 or 3 shows its story once. Example with four panels: at
	/// index 1, "Next" gives 2, saves "SceneNumber" as 2, and both arrows stay visible.
	/// </summary>
	public void BtnSceneController(string name)
	{
		if(name == "Next")
		{
			BtnSoundControl();
			if(sceneIndexer < SceneSwipe.Length-1)
				{
					sceneIndexer = sceneIndexer+1;
					PlayerPrefs.SetInt("SceneNumber",sceneIndexer);
					for(int cnt = 0; cnt <= SceneSwipe.Length-1; cnt++)
					{
						if(cnt == sceneIndexer)
						{
							SceneSwipe[cnt].SetActive(true);
						// Only the newly shown world's lock is updated; the other overlays keep
						// what Start gave them.
						if(PlayerPrefs.GetInt("SceneLock_"+sceneIndexer)==1)
						{
								SceneLock[sceneIndexer].SetActive(false);
							if(sceneIndexer == 1 && PlayerPrefs.GetInt("StorySceneTwo")==0)
							{
								StorySceneTwo.SetActive(true);
									btnLetsPlayS2.gameObject.SetActive(true);
									Txtdelay();
								PlayerPrefs.SetInt("StorySceneTwo",1);
							}
							if(sceneIndexer == 2 && PlayerPrefs.GetInt("StorySceneThree")==0)
							{
								StorySceneThree.SetActive(true);
									btnLetsPlayS3.gameObject.SetActive(true);
									Txtdelay();
								PlayerPrefs.SetInt("StorySceneThree",1);
							}
							if(sceneIndexer == 3 && PlayerPrefs.GetInt("StorySceneFour")==0)
							{
								StorySceneFour.SetActive(true);
									btnLetsPlayS4.gameObject.SetActive(true);
									Txtdelay();
								PlayerPrefs.SetInt("StorySceneFour",1);
							}
						}
						else
						{
								// A locked world gets its overlay and no story, and its story flag
								// stays 0, so the story can still show after it unlocks.
								SceneLock[sceneIndexer].SetActive(true);
						}
						}
						else
						{
							SceneSwipe[cnt].SetActive(false);
						}
					}
					
				}
		}
		// Same steps as "Next" with the index moving down; at index 0 nothing changes but the
		// click sound.
		if(name == "Prev")
		{
				BtnSoundControl();
				if(sceneIndexer > 0)
				{
					sceneIndexer = sceneIndexer-1;
					PlayerPrefs.SetInt("SceneNumber",sceneIndexer);
					for(int cnt = 0; cnt <= SceneSwipe.Length-1; cnt++)
					{
						if(cnt == sceneIndexer)
						{
							SceneSwipe[cnt].SetActive(true);
						if(PlayerPrefs.GetInt("SceneLock_"+sceneIndexer)==1)
						{
								SceneLock[sceneIndexer].SetActive(false);
							if(sceneIndexer == 1 && PlayerPrefs.GetInt("StorySceneTwo")==0)
							{
								StorySceneTwo.SetActive(true);
									btnLetsPlayS2.gameObject.SetActive(true);
									Txtdelay();
								PlayerPrefs.SetInt("StorySceneTwo",1);
							}
							if(sceneIndexer == 2 && PlayerPrefs.GetInt("StorySceneThree")==0)
							{
								StorySceneThree.SetActive(true);
									btnLetsPlayS3.gameObject.SetActive(true);
									Txtdelay();
								PlayerPrefs.SetInt("StorySceneThree",1);
							}
							if(sceneIndexer == 3 && PlayerPrefs.GetInt("StorySceneFour")==0)
							{
								StorySceneFour.SetActive(true);
									btnLetsPlayS4.gameObject.SetActive(true);
									Txtdelay();
								PlayerPrefs.SetInt("StorySceneFour",1);
							}
						}
						else
						{
								SceneLock[sceneIndexer].SetActive(true);
						}
						}
						else
						{
							SceneSwipe[cnt].SetActive(false);
						}
					}
					
				}
		}
		//Check whether to show next scene button or not
		if(sceneIndexer == SceneSwipe.Length-1)
		{
			NextButton.SetActive(false);
		}
		else
		{
			NextButton.SetActive(true);
		}
		//Check whether to show prev scene button or not
		if(sceneIndexer == 0)
		{
			PrevButton.SetActive(false);
		}
		else
		{
			PrevButton.SetActive(true);
		}
	}
	/// <summary>
	/// Starts the loading flow for a level button: it stores the level, sets Loading, starts the
	/// bar and shows the loading image. The scene loads from EnumLoadingDelay once the bar is full,
	/// plus two more seconds in LevelLoading. An interstitial is shown only when
	/// JsonParsing.str_AMinterstitial_onloading is "1".
	/// </summary>
	public void SelectLevel(int LevelNum)
	{
		LevelSelectSoundControl();
		curLevelNum = LevelNum;
		Loading = true;
		LoadingDelay();
		if(Loading)
		{
			LoadingImage.SetActive(true);
		}
		if(JsonParsing.str_AMinterstitial_onloading=="1"){
			this.gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		}
	}
	public void IsLevelLoad(int LevelNum)
	{
		StartCoroutine(LevelLoading(LevelNum));
	}
	/// <summary>
	/// Maps the saved world index to a scene: 0 city, 1 military, 2 desert, 3 jungle; any other
	/// value loads nothing. The chosen level is saved under "LevelNumber" before each load.
	/// </summary>
	public IEnumerator LevelLoading(int LevelNum)
	{
		yield return new WaitForSeconds(2f);
		if(PlayerPrefs.GetInt("SceneNumber")==0)
		{
			PlayerPrefs.SetInt("LevelNumber", LevelNum);
			Application.LoadLevel("MegaCitySceneWithNewBuildings");
		}
		else if(PlayerPrefs.GetInt("SceneNumber")==1)
		{
			PlayerPrefs.SetInt("LevelNumber", LevelNum);
			Application.LoadLevel("MilitaryScene");
		}
		else if(PlayerPrefs.GetInt("SceneNumber")==2)
		{
			PlayerPrefs.SetInt("LevelNumber", LevelNum);
			Application.LoadLevel("DesertScene"); 
		}
		else if(PlayerPrefs.GetInt("SceneNumber")==3)
		{
			PlayerPrefs.SetInt("LevelNumber", LevelNum);
			Application.LoadLevel("JungleScene");
		}
	}
	public void LoadingDelay()
	{
		StartCoroutine(EnumLoadingDelay());
	}
	/// <summary>
	/// Each run waits 0.02 s, adds one frame's Time.deltaTime to the slider and starts a fresh run,
	/// so the bar fills more slowly than real time; once the value reaches maxValue the next run
	/// finds it full and queues the load.
	/// </summary>
	public IEnumerator EnumLoadingDelay()
	{
		if(Loading)
		{
			if(LoadingSlider.value<LoadingSlider.maxValue)
			{
				// Random.Range with int bounds excludes the upper one, so rand is 1, 2 or 3.
				int rand = Random.Range(1,4);
				yield return new WaitForSeconds(0.02f);
				LoadingSlider.value = LoadingSlider.value+Time.deltaTime;
				// The window is only 0.05 wide, so the extra one-second pause happens only when a
				// step lands inside it; e.g. with rand 2, a value of 2.03 pauses but a jump from
				// 1.99 to 2.06 does not.
				if(LoadingSlider.value>=rand && LoadingSlider.value<=rand+0.05f)
				{
					yield return new WaitForSeconds(1f);
				}
				LoadingDelay();
			}
			// The Loading check keeps a scene load from being queued twice.
			if(LoadingSlider.value>=LoadingSlider.maxValue && !Application.isLoadingLevel && Loading)
			{
				IsLevelLoad(curLevelNum);
				Loading = false;
			}
		}
	}

	/// <summary>
	/// Starts typing the story of the world at sceneIndexer and disables all four play buttons; the
	/// typing coroutine re-enables only the matching one when it finishes.
	/// </summary>
	public void Txtdelay()
	{
		
		StartCoroutine(TypeTextStoryPanel());
		btnLetsPlayS1.interactable = false;
		btnLetsPlayS2.interactable = false;
		btnLetsPlayS3.interactable = false;
		btnLetsPlayS4.interactable = false;
	}

	/// <summary>
	/// Appends one character every 0.08 s, with a typing click each, to the Text of the world at
	/// sceneIndexer; the Text is appended to, not cleared, and a 100-character story takes about 8
	/// s.
	/// </summary>
	public IEnumerator TypeTextStoryPanel()
	{
		if(sceneIndexer == 0)
		{
		    foreach (char letter in storySceneOneStrng.ToCharArray())
		    {
		        storySceneOneText.text += letter;
					TypingSoundControl();
		        	yield return new WaitForSeconds(0.08f);    
		    }
			btnLetsPlayS1.interactable = true;
		}

		if(sceneIndexer == 1)
		{
		    foreach (char letter in storySceneTwoStrng.ToCharArray())
		    {
		        storySceneTwoText.text += letter;
					TypingSoundControl();
		        	yield return new WaitForSeconds(0.08f);    
		    }
			btnLetsPlayS2.interactable = true;
		}
		if(sceneIndexer == 2)
		{
		    foreach (char letter in storySceneThreeStrng.ToCharArray())
		    {
		        storySceneThreeText.text += letter;
					TypingSoundControl();
		        	yield return new WaitForSeconds(0.08f);    
		    }
			btnLetsPlayS3.interactable = true;
		}
		if(sceneIndexer == 3)
		{
		    foreach (char letter in storySceneFourStrng.ToCharArray())
		    {
		        storySceneFourText.text += letter;
					TypingSoundControl();
		        	yield return new WaitForSeconds(0.08f);    
		    }
			btnLetsPlayS4.interactable = true;
		}
	}
			
	public void Back()
	{
		BtnSoundControl();
		Application.LoadLevel("MainMenu");
	}
	/// <summary>
	/// Sets "Back" to 1 before opening the gun store; the main menu's store button sets it to 0
	/// instead.
	/// </summary>
	public void Store()
	{
		BtnSoundControl();
		PlayerPrefs.SetInt("Back",1);
		Application.LoadLevel("GunStore");
	}
	/// <summary>
	/// Closes every story panel and hides every play button, whichever world was on screen.
	/// </summary>
	public void LetsPlay()
	{
		BtnSoundControl();
		StorySceneOne.SetActive(false);
		StorySceneTwo.SetActive(false);
		StorySceneThree.SetActive(false);
		StorySceneFour.SetActive(false);
		btnLetsPlayS1.gameObject.SetActive(false);
		btnLetsPlayS2.gameObject.SetActive(false);
		btnLetsPlayS3.gameObject.SetActive(false);
		btnLetsPlayS4.gameObject.SetActive(false);

	}

	/// <summary>
	/// Resetting "MainMenuLoading" to 0 makes the next main menu Start show its loading bar.
	/// </summary>
	public void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("MainMenuLoading",0);
	}
	/// <summary>
	/// Plays the assigned source's clip through this object's own audio component, and only when
	/// the "sound" preference is 1.
	/// </summary>
	public void BtnSoundControl()
	{
if(PlayerPrefs.GetInt("sound")==1)
		{
			audio.PlayOneShot(BtnClickSound.clip);
		}
	}
	public void LevelSelectSoundControl()
	{
		if(PlayerPrefs.GetInt("sound")==1)
		{
			audio.PlayOneShot(LevelSelectSound.clip);
		}
	}

	public void TypingSoundControl()
	{
		if(PlayerPrefs.GetInt("sound")==1)
		{
			audio.PlayOneShot(Typingsound.clip);
		}
	}
}
