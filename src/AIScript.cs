using UnityEngine;

/// <summary>
/// An enemy: Idle until the Player is within AttackRange, then Attacking, shooting the player every
/// FireRate seconds of game time until the enemy is killed.
/// </summary>
public class AIScript : MonoBehaviour {

	public AIState State = AIState.Idle;
	public float AttackRange = 100f;
	public float FireRate = 7f;
	public int Damage = 10;
	GameObject Player;

	void Start ()
	{
		Player = GameObject.Find ("Player");
		InvokeRepeating ("LookForPlayer", 1f, 1f);
	}

	void LookForPlayer ()
	{
		if (State == AIState.Idle && Vector3.Distance (transform.position, Player.transform.position) <= AttackRange)
		{
			State = AIState.Attacking;
			GameManagerScript.isShouting = true;
			InvokeRepeating ("Shoot", FireRate, FireRate);
		}
	}

	void Shoot ()
	{
		DamagePackage damage;
		damage.Damage = Damage;
		damage.Owner = gameObject;
		Player.GetComponent<DamageManagerS> ().ApplyDamage (damage, false);
	}
}
