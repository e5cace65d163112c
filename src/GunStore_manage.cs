using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the gun store: guns 1 to 8 one at a time with price and owned state, buying with the saved
/// Cash, and Back to the screen that opened the store ("Back" 1 for the level select, 0 for the
/// main menu).
/// </summary>
public class GunStore_manage : MonoBehaviour {

	public GameObject NextButton;
	public GameObject PrevButton;
	public Button btnBuy;

	public Text totalCashText;
	public Text gunNameText;
	public Text gunPriceText;
	public Text gunStatusText;
	public Text messageText;

	// Prices of guns 1 to 8.
	public int[] GunPrice = {800, 1200, 1800, 2500, 3300, 4200, 5200, 6500};
	public int gunIndexer;

	public AudioSource BtnClickSound;

	void Start () {
		gunIndexer = 0;
		// A mission that needs a gun opens the store at the first gun not yet bought.
		if(GameManagerScript.UpgradeGunClick)
		{
			gunIndexer = PlayerPrefs.GetInt("GunUpgrade")-1;
		}
		ShowGun();
	}

	public void GunController(string name)
	{
		BtnSoundControl();
		if(name == "Next" && gunIndexer < GunPrice.Length-1)
		{
			gunIndexer = gunIndexer+1;
		}
		if(name == "Prev" && gunIndexer > 0)
		{
			gunIndexer = gunIndexer-1;
		}
		messageText.text = "";
		ShowGun();
	}

	public void BuyGun()
	{
		BtnSoundControl();
		if(PlayerPrefs.GetInt("Cash") < GunPrice[gunIndexer])
		{
			messageText.text = "Not enough cash";
			return;
		}
		PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - GunPrice[gunIndexer]);
		PlayerPrefs.SetInt("BuyGun_"+(gunIndexer+1), 1);
		messageText.text = "Gun bought";
		ShowGun();
	}

	public void Back()
	{
		BtnSoundControl();
		if(PlayerPrefs.GetInt("Back")==1)
		{
			Application.LoadLevel("LevelSelection");
		}
		else
		{
			Application.LoadLevel("MainMenu");
		}
	}

	// An owned gun can't be bought again.
	void ShowGun()
	{
		bool owned = PlayerPrefs.GetInt("BuyGun_"+(gunIndexer+1))==1;
		totalCashText.text = PlayerPrefs.GetInt("Cash").ToString();
		gunNameText.text = "Gun " + (gunIndexer+1);
		gunPriceText.text = "$ " + GunPrice[gunIndexer];
		gunStatusText.text = owned ? "Owned" : "Not owned";
		btnBuy.interactable = !owned;
		NextButton.SetActive(gunIndexer < GunPrice.Length-1);
		PrevButton.SetActive(gunIndexer > 0);
	}

	public void BtnSoundControl()
	{
		if(PlayerPrefs.GetInt("sound")==1)
		{
			audio.PlayOneShot(BtnClickSound.clip);
		}
	}
}
