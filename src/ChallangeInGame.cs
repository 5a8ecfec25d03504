using UnityEngine;

/// <summary>
/// The challenge: opponent after opponent in one fight scene, each stronger than the last.
/// </summary>
public class ChallangeInGame : MonoBehaviour {

	public int ChallangeStageInt = 1;
	public GameObject Player2;
	/// <summary>
	/// Percent of damage each next opponent adds.
	/// </summary>
	public float DamageStep = 10;

	public void NextFight ()
	{
		ChallangeStageInt++;
		InputScript Enemy = Player2.GetComponent<InputScript>();
		Enemy.DamagePercentage += DamageStep;
		Enemy.DamagePercentageKicks += DamageStep;
		Enemy.RecalcDamage ();
		// The AI's aggression triggers set DamagePercentage from StartDamagePercentage.
		Player2.GetComponent<AI>().StartDamagePercentage += DamageStep;
		Debug.Log ("Challange Stage " + ChallangeStageInt.ToString ());
	}
}
