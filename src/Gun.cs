using UnityEngine;

/// <summary>
/// The player's gun: Fire1 fires one round along the gun's forward direction. Clip holds the
/// rounds loaded and ClipSize the spare rounds, which GamePlay_UIScript reloads 3 at a time.
/// </summary>
public class Gun : MonoBehaviour {

	public int Clip = 3;
	public int ClipSize = 15;
	// A head hit does this much, enough to kill an enemy at once; a body hit does half.
	public int Damage = 100;

	void Update ()
	{
		if (Input.GetButtonDown ("Fire1") && Clip > 0)
		{
			Fire ();
		}
	}

	void Fire ()
	{
		// Endless mode has no bullet limit.
		if (PlayerPrefs.GetString ("SceneName") == "SMode")
			Clip--;
		RaycastHit hit;
		if (!Physics.Raycast (transform.position, transform.forward, out hit))
			return;
		bool headShot = hit.collider.name == "Head";
		DamageManagerS enemy = (headShot ? hit.transform.parent : hit.transform).GetComponent<DamageManagerS> ();
		if (!enemy)
			return;
		DamagePackage damage;
		damage.Damage = headShot ? Damage : Damage / 2;
		damage.Owner = gameObject;
		enemy.ApplyDamage (damage, headShot);
	}
}
