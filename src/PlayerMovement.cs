using UnityEngine;

/// <summary>
/// Moves both fighters in the ring: walking forward and back, circling their midpoint, and player
/// 1's big step backward. A movement stops by itself after MovementTime.
/// </summary>
public class PlayerMovement : MonoBehaviour {

	public GameObject Player1;
	public GameObject Player2;
	public GameObject MidPositionGO;

	public float distanceToPlayers;
	public float MoveSpeed = 0.8f;
	public float TurnSpeed = 40.0f;
	public float MovementTime = 1.0f;
	/// <summary>
	/// The distance the end of the big step brings player 1 back to.
	/// </summary>
	public float Reach = 0.85f;

	public float MovementTimer;
	public bool Player1MovementBool;
	public bool Player2MovementBool;
	public bool TurnAroundRight;
	public bool TurnAroundLeft;

	public bool BigStepBackwardPlayer1;
	public float BackWardTimer;
	public bool EndStepBackwardPalyer1;

	public bool Player1AttackerBool;
	public bool Player2AttackerBool;
	public bool Player1TurnBool;
	public bool Player2TurnBool;

	void Update ()
	{
		Vector3 Pos1 = Player1.transform.position;
		Vector3 Pos2 = Player2.transform.position;
		Vector3 Direction = (Pos2 - Pos1).normalized;
		float Step = MoveSpeed * Time.deltaTime;

		if (Player1MovementBool)
		{
			Player1.transform.position = Pos1 + Direction * Step;
			Player2.transform.position = Pos2 + Direction * Step;
		}
		if (Player2MovementBool)
		{
			Player1.transform.position = Pos1 - Direction * Step;
			Player2.transform.position = Pos2 - Direction * Step;
		}
		if (TurnAroundRight || TurnAroundLeft)
		{
			Vector3 Mid = Vector3.Lerp (Pos1, Pos2, 0.5f);
			Quaternion Turn = Quaternion.Euler (0, TurnAroundRight ? TurnSpeed * Time.deltaTime : -TurnSpeed * Time.deltaTime, 0);
			Player1.transform.position = Mid + Turn * (Pos1 - Mid);
			Player2.transform.position = Mid + Turn * (Pos2 - Mid);
		}
		if (Player1MovementBool || Player2MovementBool || TurnAroundRight || TurnAroundLeft)
		{
			MovementTimer += Time.deltaTime;
			if (MovementTimer > MovementTime)
			{
				StopMovement ();
			}
		}

		if (BigStepBackwardPlayer1)
		{
			BackWardTimer += Time.deltaTime;
			Player1.transform.position = Player1.transform.position - Direction * Step * 2;
		}
		if (EndStepBackwardPalyer1)
		{
			Player1.transform.position = Player1.transform.position + Direction * Step * 2;
			if (Vector3.Distance (Player1.transform.position, Player2.transform.position) <= Reach)
			{
				EndStepBackwardPalyer1 = false;
			}
		}

		distanceToPlayers = Vector3.Distance (Player1.transform.position, Player2.transform.position);
		Player1.transform.LookAt (Player2.transform.position);
		Player2.transform.LookAt (Player1.transform.position);
	}

	/// <summary>
	/// Player 1 walks forward and pushes player 2 back.
	/// </summary>
	public void PlayerForward ()
	{
		Player1MovementBool = true;
	}

	/// <summary>
	/// Player 2 walks forward and pushes player 1 back.
	/// </summary>
	public void PlayerBackward ()
	{
		Player2MovementBool = true;
	}

	public void TurnRight ()
	{
		TurnAroundRight = true;
	}

	public void Turnleft ()
	{
		TurnAroundLeft = true;
	}

	public void StopMovement ()
	{
		Player1MovementBool = false;
		Player2MovementBool = false;
		TurnAroundRight = false;
		TurnAroundLeft = false;
		MovementTimer = 0.0f;
	}
}
