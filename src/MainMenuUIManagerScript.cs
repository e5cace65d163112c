/*
 * Runs the main menu: a timed loading bar on first entry after a quit, the exit prompt, settings
 * and help panels, paged help images, and the two game modes. Story mode saves "SceneName" and
 * opens level selection; endless mode reuses the same slider and Loading flag with its own bar
 * coroutine, then loads one of three scenes in turn, saving the next one under "EMSceneNumber".
 * Interstitials are requested in Awake and shown only when the matching JsonParsing flag is "1".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenuUIManagerScript : MonoBehaviour {

	public GameObject[] HelpImageSwipe;
	public GameObject MainMenuPanel;
	public GameObject LoadingImage;
	public GameObject SettingPannel;
	public GameObject HelpPannel;
	public GameObject HNextButton;
	public GameObject HPrevButton;
	public GameObject ExitMenu;
	public Button btnEndlessMode;
	public Button BtnExitYes;
	public Button BtnExitNo;

	/// <summary>
	/// Index of the visible help image; HelpImageController keeps it between 0 and the last index.
	/// </summary>
	public int HelpIndexer;
	public Slider LoadingSlider;
	/// <summary>
	/// Shared by the start-up bar and endless mode; the start-up bar never clears it, and when that
	/// bar has already filled the slider, endless mode skips straight to the two-second wait.
	/// </summary>
	public bool Loading;
	/// <summary>
	/// Set while the exit prompt is open, so holding Escape does not reopen it every frame.
	/// </summary>
	public bool isExit;

	LevelManagerScript LevelManager;
	public Text totalCashText;

	public AudioSource BtnClickSound;

	private void Awake()
	{
		this.gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
	}
	// Use this for initialization
	void Start () {
		// A mission left from its pause or result panel leaves time frozen.
		Time.timeScale = 1;
		btnEndlessMode.interactable = false;
		// Set before the bar starts, because EnumLoadingDelay does nothing while Loading is false.
		Loading = true;
		// 0 means the first entry since a quit, Home or exit, so the start-up bar runs once per
		// such session.
		if(PlayerPrefs.GetInt("MainMenuLoading")==0)
		{	
			LoadingImage.SetActive(true);
			LoadingDelay();
			PlayerPrefs.SetInt("MainMenuLoading",1);
		}
		isExit = false;
				GameManagerScript.UpgradeGunClick = false;
		HPrevButton.SetActive(false);
		// An unset or zero balance becomes 500, which also refills a player who spent down to
		// exactly 0.
		if(PlayerPrefs.GetInt("Cash")==0)
		{
			PlayerPrefs.SetInt("Cash", 500);
		}
		totalCashText.text = PlayerPrefs.GetInt("Cash").ToString();
		if(JsonParsing.str_AMinterstitial_onselection=="1"){
			this.gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		}
	}
	
	
	void Update()
	{
		if (Input.GetKey(KeyCode.Escape) && !isExit)
		{
			ExitMenu.SetActive(true);
			isExit = true;
		}

		if (Input.GetKey (KeyCode.Home)) {

			OnApplicationQuit ();
		}

		// Polled every frame: the endless button is enabled only when the saved mode is "SMode",
		// the world is 1 and the level is 0; in every other case it stays disabled, as Start left
		// it.
		if(PlayerPrefs.GetString("SceneName")=="SMode" &&PlayerPrefs.GetInt("SceneNumber")==1)
		{
			if(PlayerPrefs.GetInt("LevelNumber")==0)
			{
				btnEndlessMode.interactable = true;
			}
			else
			{
				btnEndlessMode.interactable = false;
			}
		}
	}
	/// <summary>
	/// Dispatches on the button's name string; an unknown name only plays the click sound.
	/// </summary>
	public void MainMenuUIController(string btnName)
	{
		BtnSoundControl();
		if(btnName == "SMode")
		{
			PlayerPrefs.SetString("SceneName","SMode");
			if(JsonParsing.str_AMinterstitial_onloading=="1"){
				this.gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
			Application.LoadLevel("LevelSelection");
		}
		else if(btnName == "EMode")
		{
			if(JsonParsing.str_AMinterstitial_onloading=="1"){
				this.gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}	
			// Loading is set to false once endless mode's own bar starts the load, so endless mode
			// can start only once per scene visit.
			if(Loading)
			{
				LoadingImage.SetActive(true);
				LoadingDelayEM();
				PlayerPrefs.SetString("SceneName","EMode");
			}
		}
		else if(btnName == "Setting")
		{
			if(JsonParsing.str_AMinterstitial_onsetting=="1"){
				this.gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
			SettingPannel.SetActive(true);
		}
		else if(btnName == "Store")
		{
			// "Back" is 0 from here and 1 from level selection.
			PlayerPrefs.SetInt("Back",0);
			Application.LoadLevel("GunStore");
		}
		else if(btnName == "Help")
		{
			HelpPannel.SetActive(true);
		}
		else if(btnName == "Rate")
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME");
		}
		else if(btnName == "More")
		{
			Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
		}
		else if(btnName == "Close")
		{
			SettingPannel.SetActive(false);
			HelpPannel.SetActive(false);
		}
	}
	/// <summary>
	/// Moves one image for "HNext" or "HPrev" within bounds, shows only that image, then updates
	/// both arrows; with three images, "HNext" from 1 gives 2 and hides the next arrow.
	/// </summary>
	public void HelpImageController(string name)
	{
		BtnSoundControl();
		if(name == "HNext" && HelpIndexer < HelpImageSwipe.Length-1)
		{
			HelpIndexer = HelpIndexer+1;
			for(int cnt = 0; cnt <= HelpImageSwipe.Length-1; cnt++)
			{
				if(cnt == HelpIndexer)
				{
					HelpImageSwipe[cnt].SetActive(true);
				}
				else
				{
					HelpImageSwipe[cnt].SetActive(false);
				}
			}
		}
		if(name == "HPrev" && HelpIndexer > 0)
		{
			HelpIndexer = HelpIndexer-1;
			for(int cnt = 0; cnt <= HelpImageSwipe.Length-1; cnt++)
			{
				if(cnt == HelpIndexer)
				{
					HelpImageSwipe[cnt].SetActive(true);
				}
				else
				{
					HelpImageSwipe[cnt].SetActive(false);
				}
			}
		}
		//Check whether to show next scene button or not
		if(HelpIndexer == HelpImageSwipe.Length-1)
		{
			HNextButton.SetActive(false);
		}
		else
		{
			HNextButton.SetActive(true);
		}
		//Check whether to show prev scene button or not
		if(HelpIndexer == 0)
		{
			HPrevButton.SetActive(false);
		}
		else
		{
			HPrevButton.SetActive(true);
		}
	}
	public void LoadingDelay()
	{
		StartCoroutine(EnumLoadingDelay());
	}
	/// <summary>
	/// Same step-and-restart bar as endless mode's, but once full it only hides the loading image
	/// and never loads a scene.
	/// </summary>
	public IEnumerator EnumLoadingDelay()
	{
		if(Loading)
		{
			if(LoadingSlider.value<LoadingSlider.maxValue)
			{
				int rand = Random.Range(1,4);
				yield return new WaitForSeconds(0.02f);
				LoadingSlider.value = LoadingSlider.value+Time.deltaTime;
				if(LoadingSlider.value>=rand && LoadingSlider.value<=rand+0.05f)
				{
					yield return new WaitForSeconds(1f);
				}
				LoadingDelay();
			}
			if(LoadingSlider.value>=LoadingSlider.maxValue)
			{
				LoadingImage.SetActive(false);
			}
		}
	}
	public void LoadingDelayEM()
	{
		StartCoroutine(EnumLoadingDelayEM());
	}
	/// <summary>
	/// Endless mode's bar; it queues the load at most once, because Loading is cleared right after.
	/// </summary>
	public IEnumerator EnumLoadingDelayEM()
	{
		if(Loading)
		{
			if(LoadingSlider.value<LoadingSlider.maxValue)
			{
				int rand = Random.Range(1,4);
				yield return new WaitForSeconds(0.02f);
				LoadingSlider.value = LoadingSlider.value+Time.deltaTime;
				if(LoadingSlider.value>=rand && LoadingSlider.value<=rand+0.05f)
				{
					yield return new WaitForSeconds(1f);
				}
				LoadingDelayEM();
			}
			if(LoadingSlider.value>=LoadingSlider.maxValue && !Application.isLoadingLevel && Loading)
			{
				IsLevelLoad();
				Loading = false;
			}
		}
	}
	public void IsLevelLoad()
	{
		StartCoroutine(LevelLoading());
	}
	/// <summary>
	/// Cycles endless mode through three scenes across visits: "EMSceneNumber" 0 loads the city, 1
	/// the military scene, 2 the desert, then it wraps to 0. The scene being loaded is saved as
	/// "EMCurrentScene", and any other stored value loads nothing.
	/// </summary>
	public IEnumerator LevelLoading()
	{
		yield return new WaitForSeconds(2f);
		if(PlayerPrefs.GetInt("EMSceneNumber")==0)
		{
			PlayerPrefs.SetInt("EMCurrentScene",0);
			PlayerPrefs.SetInt("EMSceneNumber",1);
			Application.LoadLevel("MegaCitySceneWithNewBuildings");
		}
		else if(PlayerPrefs.GetInt("EMSceneNumber")==1)
		{
			PlayerPrefs.SetInt("EMCurrentScene",1);
			PlayerPrefs.SetInt("EMSceneNumber",2);
			Application.LoadLevel("MilitaryScene");
		}
		else if(PlayerPrefs.GetInt("EMSceneNumber")==2)
		{
			PlayerPrefs.SetInt("EMCurrentScene",2);
			PlayerPrefs.SetInt("EMSceneNumber",0);
			Application.LoadLevel("DesertScene"); 
		}
	}

	public void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("MainMenuLoading",0);
	}

	/// <summary>
	/// "EYes" quits and clears "MainMenuLoading"; "ENo" hides the prompt and clears isExit so
	/// Escape can open it again.
	/// </summary>
	public void BtnExitYesNo(string btnName)
	{
		if(btnName == "EYes")
		{
			Application.Quit();
			PlayerPrefs.SetInt("MainMenuLoading",0);
			Debug.Log("Exit");
		}
		else if(btnName == "ENo")
		{
			ExitMenu.SetActive(false);
			isExit = false;
		}
	}
	/// <summary>
	/// Silent unless the "sound" preference is 1.
	/// </summary>
	public void BtnSoundControl()
	{
if(PlayerPrefs.GetInt("sound")==1)
		{
			audio.PlayOneShot(BtnClickSound.clip);
		}
	}
}
