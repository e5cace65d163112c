using UnityEngine;

/// <summary>
/// Hit points of the player or of an enemy. An enemy brought to 0 by the player's gun is a kill,
/// counted by GameManagerScript.
/// </summary>
public class DamageManagerS : MonoBehaviour {

	public int HP = 100;

	public void ApplyDamage (DamagePackage damage, bool headShot)
	{
		HP -= damage.Damage;
		if (HP > 0 || damage.Owner.tag != "Gun")
			return;
		gameObject.SetActive (false);
		GameManagerScript GameManager = GameObject.Find ("GameManager").GetComponent<GameManagerScript> ();
		GameManager.kill_Count++;
		if (headShot)
		{
			GameManager.headShotCount++;
			GameManager.HSKBoolImage = true;
		}
		else
		{
			GameManager.bodyShotCount++;
			GameManager.BSKBoolImage = true;
		}
		GameManager.EnemyCountSlider ();
		// Lets GameManagerScript send the next wave after every fourth kill.
		if (PlayerPrefs.GetString ("SceneName") == "EMode")
			GameManager.EModeEnemy = false;
	}
}
