using UnityEngine;

public class StartScript : MonoBehaviour {

	public GameObject Player1;
	public GameObject Player2;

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
			Player.GetComponent<InputScript>().ResetInputScript ();
		}
		Player2.GetComponent<AI>().enabled = true;
		GetComponent<PlayerMovement>().enabled = true;
		GetComponent<TouchScript>().enabled = true;
		Time.timeScale = 1;
	}
}
