using UnityEngine;

/// <summary>
/// The running point totals of the rounds.
/// </summary>
public class WinningByPoints : MonoBehaviour {

	public int Player1Points;
	public int Player2Points;
}
