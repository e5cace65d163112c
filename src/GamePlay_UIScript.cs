/*
 * Drives the in-game HUD. Each frame it copies the player's HP into a slider, and every 0.1
 * seconds it refreshes an ammo label and, in SMode, refills an empty clip from spare rounds. Pause
 * freezes time, stops the music and timer sound, swaps the gameplay canvas for the pause panel and
 * disables the player's controllers; Resume turns these back on. Start must run first, because it
 * caches the player, game manager and sound controller that Update and Pause use. Button handlers
 * play a click sound when sound is enabled, then load a scene chosen by the SceneName preference.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GamePlay_UIScript : MonoBehaviour
{
	public GameObject PausePannel;

	public GameObject GamePlayCanvas;

	public Button btnHealth;

	public Slider PlayerHP_Slider;

	public string stngBullets;

	public Text BulletsText;

	public bool BulletsCheck;

	public AudioSource BtnClickSound;

	private GameManagerScript GameManager;

	private Gun GunManager;

	private DamageManagerS PlayerHealth;

	private AIScript AIScript;

	private SoundController SoundController;

	private void Start()
	{
		this.btnHealth.interactable = true;
		this.PlayerHealth = GameObject.Find("Player").GetComponent<DamageManagerS>();
		this.BulletsCheck = false;
		this.GameManager = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		this.SoundController = GameObject.Find("SoundController").GetComponent<SoundController>();
		this.InvokeRepeating("GunBullets", 0f, 0.1f);
		this.gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
	}

	private void Update()
	{
		this.PlayerHP_Slider.value = this.PlayerHealth.HP;
		if (Input.GetKey(KeyCode.Home))
		{
			// Pressing Home only resets the MainMenuLoading preference to 0; it does not close the
			// application.
			this.OnApplicationQuit();
		}
	}

	public void Pause()
	{
		// GameObject.Find only returns active objects, so this exits if any overlay panel is
		// already showing, which stops Pause from opening over the fail, complete or objective
		// screens.
		if (GameObject.Find("LevelFailedPanel") || GameObject.Find("PausePanel") || GameObject.Find("LevelCompletedPanel") || GameObject.Find("ObjectivePanel"))
		{
			return;
		}
		Time.timeScale = 0f;
		if (PlayerPrefs.GetInt("music") == 1)
		{
			this.SoundController.Musix.Stop();
		}
		GameObject.Find("TimerSound").GetComponent<AudioSource>().enabled = false;
		this.PausePannel.SetActive(true);
		this.GamePlayCanvas.SetActive(false);
		GameObject.Find("GameManager").GetComponent<GameManagerScript>().timestop = true;
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
		GameObject.Find("Player").GetComponent<FPSController>().enabled = false;
		if (JsonParsing.str_AMbanner_onpause == "1")
		{
			this.gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		}
	}

	public void Resume()
	{
		Time.timeScale = 1f;
		if (PlayerPrefs.GetInt("music") == 1)
		{
			this.SoundController.Musix.Play();
		}
		GameObject.Find("TimerSound").GetComponent<AudioSource>().enabled = true;
		this.BtnSoundControl();
		this.PausePannel.SetActive(false);
		this.GamePlayCanvas.SetActive(true);
		GameObject.Find("GameManager").GetComponent<GameManagerScript>().timestop = false;
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled = true;
		GameObject.Find("Player").GetComponent<FPSController>().enabled = true;
	}

	public void Restart()
	{
		this.BtnSoundControl();
		Application.LoadLevel(Application.loadedLevel);
	}

	public void GB_E_NL(string btnName)
	{
		this.BtnSoundControl();
		// In SMode, any of the three button names loads LevelSelection; in EMode, only GOBack and
		// Exit load MainMenu. Any other combination just plays the click.
		if (PlayerPrefs.GetString("SceneName") == "SMode")
		{
			if (btnName == "GOBack" || btnName == "Exit" || btnName == "NextLevel")
			{
				Application.LoadLevel("LevelSelection");
			}
		}
		else if (PlayerPrefs.GetString("SceneName") == "EMode" && (btnName == "GOBack" || btnName == "Exit"))
		{
			Application.LoadLevel("MainMenu");
		}
	}

	public void HealthSlider()
	{
		// The button stays disabled until HealthBtnPressedEnum finishes its 30 second wait.
		this.PlayerHealth.HP += 8;
		this.btnHealth.interactable = false;
		this.HealthBtnPressed();
	}

	public void HealthBtnPressed()
	{
		this.StartCoroutine(this.HealthBtnPressedEnum());
	}

	public IEnumerator HealthBtnPressedEnum()
	{
		yield return new WaitForSeconds(30f);
		this.btnHealth.interactable = true;
	}

	private void GunBullets()
	{
		if (PlayerPrefs.GetString("SceneName") == "SMode")
		{
			this.GunManager = GameObject.FindGameObjectWithTag("Gun").GetComponent<Gun>();
			// The label reads spare/loaded: ClipSize 10 and Clip 2 give " 10/2". It is built
			// before any refill below, so a refill appears on the next tick.
			this.stngBullets = " " + this.GunManager.ClipSize + "/" + this.GunManager.Clip;
			if (this.GunManager.Clip <= 0 && this.GunManager.ClipSize > 0)
			{
				// The clip takes 3 rounds from the spare ammo, or what is left of it.
				this.GunManager.Clip = this.GunManager.ClipSize < 3 ? this.GunManager.ClipSize : 3;
				// With ClipSize 2 the clip takes 2 rounds and ClipSize drops to 0; with ClipSize 7
				// it takes 3 and leaves 4.
				this.GunManager.ClipSize -= this.GunManager.Clip;
			}
			else if (this.GunManager.ClipSize <= 0 && this.GunManager.Clip <= 0)
			{
				// BulletsCheck latches when both counts are zero. On every later tick this return
				// skips the label update, so the label keeps its last text.
				if (this.BulletsCheck)
				{
					return;
				}
				this.BulletsCheck = true;
			}
		}
		// Outside SMode stngBullets is never rebuilt here, so the label shows whatever the field
		// already holds.
		this.BulletsText.text = this.stngBullets;
	}

	public void Store()
	{
		this.BtnSoundControl();
		PlayerPrefs.SetInt("Back", 1);
		Application.LoadLevel("GunStore");
	}

	public void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("MainMenuLoading", 0);
	}

	public void BtnSoundControl()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			this.audio.PlayOneShot(this.BtnClickSound.clip);
		}
	}
}
