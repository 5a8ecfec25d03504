using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One tournament level and its fighters, in the order they meet.
/// </summary>
public class Tournament : MonoBehaviour {

	public List<GameObject> TournamentFighters = new List<GameObject>();

	/// <summary>
	/// Draws the tournament anew by shuffling its fighters.
	/// </summary>
	public void RandomizeFunc ()
	{
		for (int i = TournamentFighters.Count - 1; i > 0; i--)
		{
			int j = Random.Range (0, i + 1);
			GameObject Fighter = TournamentFighters[i];
			TournamentFighters[i] = TournamentFighters[j];
			TournamentFighters[j] = Fighter;
		}
		Debug.Log (name + ": " + string.Join (", ", TournamentFighters.ConvertAll (Fighter => Fighter.name)));
	}
}
