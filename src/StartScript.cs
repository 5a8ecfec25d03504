using System.Collections.Generic;
using UnityEngine;

public class StartScript : MonoBehaviour {

	public GameObject Player1;
	public GameObject Player2;

	// Each fighter's block and dodge chances at the fight's start, for the next challenge opponent.
	readonly Dictionary<GameObject, float[]> StartChances = new Dictionary<GameObject, float[]> ();

	void Start ()
	{
		// A replay's slow motion ends with the fight before.
		Time.timeScale = 1;
		foreach (GameObject Player in new GameObject[] { Player1, Player2 })
		{
			InputScript Fighter = Player.GetComponent<InputScript>();
			StartChances[Player] = new float[] { Fighter.EnemyBlockChance, Fighter.EnemyBlockChanceBody, Fighter.DodgeChance };
		}
	}

	/// <summary>
	/// Puts both fighters' animators back at rest.
	/// </summary>
	public void DisableAnimations ()
	{
		foreach (GameObject Player in new GameObject[] { Player1, Player2 })
		{
			Animator Anim = Player.GetComponent<Animator>();
			Anim.SetInteger ("Attack", 0);
			Anim.SetBool ("BlockUp", false);
			Anim.SetBool ("BlockDown", false);
			Anim.SetBool ("Break", false);
			Anim.SetBool ("DodgeBool", false);
			Anim.SetBool ("DodgeHookBool", false);
			Anim.SetBool ("DodgeRightHookBool", false);
		}
	}

	/// <summary>
	/// Readies both fighters for the next challenge opponent.
	/// </summary>
	public void ChallangeNextFight ()
	{
		foreach (GameObject Player in new GameObject[] { Player1, Player2 })
		{
			HealthScript Health = Player.GetComponent<HealthScript>();
			Health.life = Health.StartLife;
			Health.energy = Health.FullEnergy;
			Health.KOBarAll.SetActive (false);
			Health.KOCount.gameObject.SetActive (false);
			InputScript Fighter = Player.GetComponent<InputScript>();
			Fighter.ResetInputScript ();
			Fighter.EnemyBlockChance = StartChances[Player][0];
			Fighter.EnemyBlockChanceBody = StartChances[Player][1];
			Fighter.DodgeChance = StartChances[Player][2];
			Player.GetComponent<RandomRage>().StartAgain ();
		}
		Player2.GetComponent<AI>().CounterAttackChance = Player2.GetComponent<AI>().StartCounterAttackChance;
		Player2.GetComponent<AI>().enabled = true;
		GetComponent<PlayerMovement>().enabled = true;
		GetComponent<TouchScript>().enabled = true;
		Time.timeScale = 1;
	}
}
