// The seven scenes of the build, made in code: each builder creates the objects that the scene's
// scripts look up or are given, with their inspector fields, and wires each button and toggle to
// the handler that the scene calls. Art and models are blank placeholder objects.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The keys must be the scene names in Engine.Levels; the four missions share one builder, so
	/// their scenes hold the same objects and differ only in Application.loadedLevel.
	/// </summary>
	public static void Register ()
	{
		Engine.Builders["MainMenu"] = MainMenu;
		Engine.Builders["LevelSelection"] = LevelSelection;
		Engine.Builders["GunStore"] = GunStore;
		foreach (string mission in new[] { "MegaCitySceneWithNewBuildings", "MilitaryScene", "DesertScene", "JungleScene" })
			Engine.Builders[mission] = Mission;
	}

	/// <summary>
	/// The object is parented before SetActive, so an inactive parent hides it in the hierarchy
	/// from the start; the engine holds Awake back until the builder returns, so fields can be
	/// filled in any order.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject (name);
		if (parent)
			o.transform.parent = parent.transform;
		o.SetActive (active);
		return o;
	}

	static Text Label (string name, GameObject parent)
	{
		return Make (name, parent).AddComponent<Text> ();
	}

	static Button Tap (string name, GameObject parent, Action onClick)
	{
		Button button = Make (name, parent).AddComponent<Button> ();
		button.onClick.AddListener (onClick);
		return button;
	}

	static Slider Bar (string name, GameObject parent, float maxValue)
	{
		Slider slider = Make (name, parent).AddComponent<Slider> ();
		slider.maxValue = maxValue;
		return slider;
	}

	/// <summary>
	/// Sources are root objects with a blank clip that carries only a name.
	/// </summary>
	static AudioSource Sound (string name, string clip)
	{
		AudioSource source = Make (name).AddComponent<AudioSource> ();
		source.clip = new AudioClip { name = clip };
		return source;
	}

	// The object of a screen's script, with the ad and audio source that the script uses.
	static GameObject Manager (string name, bool ads = true)
	{
		GameObject o = Make (name);
		if (ads)
			o.AddComponent<GoogleMobileAdsDemoScript> ();
		// This bare AudioSource is what the script's audio property returns, since that property
		// takes the object's first AudioSource.
		o.AddComponent<AudioSource> ();
		return o;
	}

	static SoundController Music ()
	{
		SoundController sounds = Make ("SoundController").AddComponent<SoundController> ();
		// Musix is the object's only AudioSource, so SoundController's audio property returns the
		// same source.
		sounds.Musix = sounds.gameObject.AddComponent<AudioSource> ();
		sounds.Musix.clip = new AudioClip { name = "Music" };
		sounds.Musix.loop = true;
		return sounds;
	}

	static void MainMenu ()
	{
		MainMenuUIManagerScript menu = Manager ("MainMenuUIManager").AddComponent<MainMenuUIManagerScript> ();
		menu.BtnClickSound = Sound ("BtnClickSound", "Click");
		GameObject panel = menu.MainMenuPanel = Make ("MainMenuPanel");
		menu.totalCashText = Label ("Cash", panel);
		// A foreach variable is new each pass, so each lambda keeps its own name, and that name is
		// the key MainMenuUIController gets.
		foreach (string name in new[] { "SMode", "EMode", "Setting", "Store", "Help", "Rate", "More" }) {
			Button button = Tap (name, panel, () => menu.MainMenuUIController (name));
			if (name == "EMode")
				menu.btnEndlessMode = button;
		}
		menu.LoadingImage = Make ("LoadingImage", null, false);
		menu.LoadingSlider = Bar ("LoadingSlider", menu.LoadingImage, 4);

		menu.SettingPannel = Make ("SettingPanel", null, false);
		SoundController sounds = Music ();
		sounds.music = Make ("Music", menu.SettingPannel).AddComponent<Toggle> ();
		// The new value is dropped: every change, on or off, makes one ToggleMusic call.
		sounds.music.onValueChanged.AddListener (on => sounds.ToggleMusic ());
		sounds.sound = Make ("Sound", menu.SettingPannel).AddComponent<Toggle> ();
		sounds.sound.onValueChanged.AddListener (on => sounds.ToggleSound ());
		// Close is also the name of a help panel button; Find picks the first active object of
		// that name, so with both panels shown this settings one wins.
		Tap ("Close", menu.SettingPannel, () => menu.MainMenuUIController ("Close"));

		menu.HelpPannel = Make ("HelpPanel", null, false);
		// Only Help1 starts active.
		menu.HelpImageSwipe = new[] { Make ("Help1", menu.HelpPannel), Make ("Help2", menu.HelpPannel, false), Make ("Help3", menu.HelpPannel, false) };
		menu.HNextButton = Tap ("HNext", menu.HelpPannel, () => menu.HelpImageController ("HNext")).gameObject;
		menu.HPrevButton = Tap ("HPrev", menu.HelpPannel, () => menu.HelpImageController ("HPrev")).gameObject;
		Tap ("Close", menu.HelpPannel, () => menu.MainMenuUIController ("Close"));

		menu.ExitMenu = Make ("ExitMenu", null, false);
		menu.BtnExitYes = Tap ("EYes", menu.ExitMenu, () => menu.BtnExitYesNo ("EYes"));
		menu.BtnExitNo = Tap ("ENo", menu.ExitMenu, () => menu.BtnExitYesNo ("ENo"));
	}

	static void LevelSelection ()
	{
		LevelManagerScript levels = Manager ("LevelManager").AddComponent<LevelManagerScript> ();
		levels.BtnClickSound = Sound ("BtnClickSound", "Click");
		levels.Typingsound = Sound ("TypingSound", "Typing");
		levels.LevelSelectSound = Sound ("LevelSelectSound", "LevelSelect");
		levels.totalCashText = Label ("Cash", null);
		// Four areas, each a root with its lock and eight mission buttons as children, so hiding
		// an area hides them all.
		levels.SceneSwipe = new GameObject[4];
		levels.SceneLock = new GameObject[4];
		Button[][] missions = new Button[4][];
		GameObject[] stories = new GameObject[4];
		Text[] storyTexts = new Text[4];
		Button[] letsPlay = new Button[4];
		for (int area = 0; area < 4; area++) {
			levels.SceneSwipe[area] = Make ("Area" + area);
			levels.SceneLock[area] = Make ("Lock" + area, levels.SceneSwipe[area]);
			missions[area] = new Button[8];
			for (int mission = 0; mission < 8; mission++) {
				// A for variable is shared by all passes, so without this copy every lambda would
				// see its final value and call SelectLevel(8).
				int number = mission;
				// Every area names its buttons Mission0 to Mission7, and all four areas start
				// active, so "click Mission3" reaches Area0's button, the first made.
				missions[area][mission] = Tap ("Mission" + mission, levels.SceneSwipe[area], () => levels.SelectLevel (number));
			}
			// Story panels start hidden; each has a StoryText and a LetsPlay button, all four of
			// them calling the same LetsPlay.
			stories[area] = Make ("Story" + area, null, false);
			storyTexts[area] = Label ("StoryText", stories[area]);
			letsPlay[area] = Tap ("LetsPlay", stories[area], levels.LetsPlay);
		}
		// The jagged arrays are only scaffolding: the script takes each area through its own
		// numbered fields.
		levels.LevelLockSOne = missions[0];
		levels.LevelLockSTwo = missions[1];
		levels.LevelLockSThree = missions[2];
		levels.LevelLockSFour = missions[3];
		levels.StorySceneOne = stories[0];
		levels.StorySceneTwo = stories[1];
		levels.StorySceneThree = stories[2];
		levels.StorySceneFour = stories[3];
		levels.storySceneOneText = storyTexts[0];
		levels.storySceneTwoText = storyTexts[1];
		levels.storySceneThreeText = storyTexts[2];
		levels.storySceneFourText = storyTexts[3];
		levels.btnLetsPlayS1 = letsPlay[0];
		levels.btnLetsPlayS2 = letsPlay[1];
		levels.btnLetsPlayS3 = letsPlay[2];
		levels.btnLetsPlayS4 = letsPlay[3];
		levels.LoadingImage = Make ("LoadingImage", null, false);
		levels.LoadingSlider = Bar ("LoadingSlider", levels.LoadingImage, 4);
		levels.NextButton = Tap ("Next", null, () => levels.BtnSceneController ("Next")).gameObject;
		levels.PrevButton = Tap ("Prev", null, () => levels.BtnSceneController ("Prev")).gameObject;
		Tap ("Back", null, levels.Back);
		Tap ("Store", null, levels.Store);
	}

	static void GunStore ()
	{
		// The store alone is built without the ad component.
		GunStore_manage store = Manager ("GunStoreManager", false).AddComponent<GunStore_manage> ();
		store.BtnClickSound = Sound ("BtnClickSound", "Click");
		store.totalCashText = Label ("Cash", null);
		store.gunNameText = Label ("GunName", null);
		store.gunPriceText = Label ("Price", null);
		store.gunStatusText = Label ("Status", null);
		store.messageText = Label ("Message", null);
		store.btnBuy = Tap ("Buy", null, store.BuyGun);
		store.NextButton = Tap ("Next", null, () => store.GunController ("Next")).gameObject;
		store.PrevButton = Tap ("Prev", null, () => store.GunController ("Prev")).gameObject;
		Tap ("Back", null, store.Back);
	}

	static void Mission ()
	{
		GameObject player = Make ("Player");
		player.AddComponent<DamageManagerS> ();
		player.AddComponent<FPSInputController> ();
		player.AddComponent<FPSController> ();
		GameObject gun = Make ("Gun", player);
		// Program's aim command finds the gun by this tag.
		gun.tag = "Gun";
		gun.transform.position = new Vector3 (0, 1.6f, 0);
		gun.AddComponent<Gun> ();

		// Ten enemies on a ring 40 m about the player, a head above each body.
		GameObject[] enemies = new GameObject[10];
		for (int i = 0; i < enemies.Length; i++) {
			// Angles start at 0.1π and step by π/5 (36°), so the ten spread evenly around the ring
			// and none sits on the z axis; enemy 0 is at about x 12.4, z 38.0.
			double angle = (i + 0.5) * Math.PI / 5;
			// Enemies start inactive and are handed to the game manager through Arr_Enemies.
			enemies[i] = Make ("Enemy" + i, null, false);
			enemies[i].transform.position = new Vector3 (40 * (float)Math.Sin (angle), 1, 40 * (float)Math.Cos (angle));
			enemies[i].AddComponent<Collider> ().radius = 0.6f;
			enemies[i].AddComponent<DamageManagerS> ();
			enemies[i].AddComponent<AIScript> ();
			GameObject head = Make ("Head", enemies[i]);
			// The head is made after its body is placed, so it gets a world position: 0.9 above
			// the body's y of 1. With radii 0.6 and 0.25 the two spheres, 0.85 together, stay 0.05
			// apart.
			head.transform.position = enemies[i].transform.position + new Vector3 (0, 0.9f, 0);
			head.AddComponent<Collider> ().radius = 0.25f;
		}

		// Car and trigger start 490 apart along z; OnTriggerEnter reaches both only once their
		// centres are less than 7 apart, the radii 2 and 5 added.
		GameObject car = Make ("Car");
		car.transform.position = new Vector3 (-100, 0, 0);
		car.AddComponent<Collider> ().radius = 2;
		car.AddComponent<MovingHurdleScript> ();
		GameObject carStop = Make ("CarTrigger");
		carStop.tag = "Cars";
		carStop.transform.position = new Vector3 (-100, 0, 490);
		Collider trigger = carStop.AddComponent<Collider> ();
		trigger.radius = 5;
		trigger.isTrigger = true;

		// Both managers come from Manager, so each also carries the ad component and a bare
		// AudioSource.
		GameManagerScript game = Manager ("GameManager").AddComponent<GameManagerScript> ();
		GamePlay_UIScript hud = Manager ("GamePlayUIManager").AddComponent<GamePlay_UIScript> ();
		Music ();
		game.Arr_Enemies = enemies;
		game.EnemyInitiatePoint = Make ("EnemyInitiatePoint");
		game.EnemyInitiatePoint.transform.position = new Vector3 (0, 1, 60);
		// A prefab is kept out of the scene's objects, so nothing finds or updates it until a copy
		// is instantiated.
		game.DieCam = Engine.Prefab ("PlayerDeadObj");
		game.PlayerDiePosition = Make ("PlayerDiePosition");
		game.GunView = Make ("GunView");
		game.AsActionCam = Make ("ActionCam");

		game.Typingsound = Sound ("TypingSound", "Typing");
		game.ScoringSound = Sound ("ScoringSound", "Score");
		// One click source serves both the game manager and the HUD.
		game.BtnClickSound = hud.BtnClickSound = Sound ("BtnClickSound", "Click");
		game.EnemyShoutSound = Sound ("EnemyShoutSound", "Shout");
		game.TimerSound = Sound ("TimerSound", "Tick");
		game.PlayerDeathSound = Sound ("PlayerDeathSound", "Death");

		GameObject objective = game.ObjectivePanel = Make ("ObjectivePanel");
		game.TagLineText = Label ("TagLine", objective);
		game.LevelDetail = Label ("LevelDetail", objective);
		game.LevelCashText = Label ("LevelCash", objective);
		game.MinHeadShotText = Label ("MinHeadShot", objective);
		game.UpgradeGunText = Label ("UpgradeGunText", objective);
		// Upgrade text and button start hidden; the objective panel and its Start button show
		// first.
		game.UpgradeGunText.enabled = false;
		game.btnStart = Tap ("Start", objective, () => game.ObjectiveBtnController ("Start"));
		game.btnStartGame = game.btnStart.gameObject;
		// Upgrading opens the store through the HUD's Store, as the pause menu's Store does.
		game.btnUpgradeGun = Tap ("UpgradeGun", objective, hud.Store).gameObject;
		game.btnUpgradeGun.SetActive (false);

		// The one canvas is shared by the game manager and the HUD.
		GameObject canvas = game.GamePlayCanvas = hud.GamePlayCanvas = Make ("GamePlayCanvas");
		Tap ("Pause", canvas, hud.Pause);
		hud.btnHealth = Tap ("Health", canvas, hud.HealthSlider);
		hud.PlayerHP_Slider = Bar ("PlayerHP", canvas, 100);
		game.TimerImage = Make ("TimerImage", canvas);
		game.Timer = Label ("Timer", game.TimerImage);
		game.GunBulletImage = Make ("BulletImage", canvas);
		hud.BulletsText = Label ("Bullets", game.GunBulletImage);
		game.EnemyCount = Bar ("EnemyCount", canvas, 1);
		game.EC_Text = Label ("EnemyCountText", canvas);
		game.HeadShotPopupImage = Make ("HeadShotImage", canvas, false);
		game.BodyShotPopupImage = Make ("BodyShotImage", canvas, false);

		// LevelDetail and MinHeadShot repeat names of the objective panel's labels; while both
		// panels show, Find picks the objective panel's, made first.
		GameObject pause = hud.PausePannel = Make ("PausePanel", null, false);
		game.LevelDetailPauseTxt = Label ("LevelDetail", pause);
		game.MinHeadShotPauseTxt = Label ("MinHeadShot", pause);
		Tap ("Resume", pause, hud.Resume);
		Tap ("Restart", pause, hud.Restart);
		Tap ("Exit", pause, () => hud.GB_E_NL ("Exit"));
		Tap ("Store", pause, hud.Store);

		GameObject failed = game.GameOverPannel = Make ("LevelFailedPanel", null, false);
		game.ReasonText = Label ("Reason", failed);
		game.btnGoBack = Tap ("GoBack", failed, () => hud.GB_E_NL ("GOBack"));
		// Restart is made on three panels, all calling hud.Restart; Find reaches the first active
		// one.
		game.btnRetry = Tap ("Restart", failed, hud.Restart);
		GameObject completed = game.LevelCompletePannel = Make ("LevelCompletedPanel", null, false);
		game.LC_Text = Label ("LevelCashEarned", completed);
		game.btnNextLevel = Tap ("NextLevel", completed, () => hud.GB_E_NL ("NextLevel"));
		game.btnGoBackSecnd = Tap ("GoBack", completed, () => hud.GB_E_NL ("GOBack"));
		game.btnRetrySecnd = Tap ("Restart", completed, hud.Restart);
		// The summary panel starts hidden, and its seven labels go to the game manager only.
		GameObject summary = game.SummaryPanel = Make ("SummaryPanel", null, false);
		game.HSK_Text = Label ("HeadShots", summary);
		game.HSA_Text = Label ("HeadShotCash", summary);
		game.BSK_Text = Label ("BodyShots", summary);
		game.BSA_Text = Label ("BodyShotCash", summary);
		game.TK_Text = Label ("Kills", summary);
		game.TBHSA_Text = Label ("ShotCash", summary);
		game.CE_Text = Label ("CashEarned", summary);
	}
}
