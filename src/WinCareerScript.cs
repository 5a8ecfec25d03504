using UnityEngine;

public class WinCareerScript : MonoBehaviour {

	public GameObject CareerChampionBoardGO;

	/// <summary>
	/// Shows the career-champion board in place of the win board.
	/// </summary>
	public void WinCareerFunction ()
	{
		CareerChampionBoardGO.SetActive (true);
	}
}
