using UnityEngine;

/// <summary>
/// Decides each fight once, by whose life reaches 0 first, and shows the win board when the
/// replay asks for it.
/// </summary>
public class WinScript : MonoBehaviour {

	public GameObject Player1;
	public GameObject Player2;
	public GameObject WinBoardGO;

	/// <summary>
	/// True when player 1 was knocked out, that is, lost.
	/// </summary>
	public bool Player1KOs;
	public bool StartWinBoardBool;

	bool FightDecidedBool;

	void Update ()
	{
		if (!FightDecidedBool)
		{
			// Player 1's knockout ends the fight through his KO count (KOText.ResetAndKO).
			if (Player1.GetComponent<HealthScript>().life <= 0)
			{
				FightDecidedBool = true;
				Player1KOs = true;
			}
			else if (Player2.GetComponent<HealthScript>().life <= 0)
			{
				FightDecidedBool = true;
				Player1KOs = false;
				GetComponent<ReplayScript>().FirsCamStart(false);
				// As KOText.ResetAndKO on player 1's knockout: no rage, and neither can dodge or counter
				// the replays.
				Player1.GetComponent<RandomRage>().Reset();
				Player2.GetComponent<RandomRage>().Reset();
				Player1.GetComponent<InputScript>().DodgeChance = 0;
				Player2.GetComponent<InputScript>().DodgeChance = 0;
				Player2.GetComponent<AI>().CounterAttackChance = 0;
			}
		}

		if (StartWinBoardBool)
		{
			StartWinBoardBool = false;
			WinBoardGO.SetActive(true);
		}
	}

	/// <summary>
	/// Arms it again for the next challenge opponent.
	/// </summary>
	public void ActivaceWinAgain ()
	{
		FightDecidedBool = false;
		Player1KOs = false;
	}
}
