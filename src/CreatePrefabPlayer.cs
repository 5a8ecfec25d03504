using UnityEngine;

/// <summary>
/// Shows the chosen fighter on the league screen, in place of the one shown before.
/// </summary>
public class CreatePrefabPlayer : MonoBehaviour {

	public GameObject SpawnPointGO;
	public GameObject ShownPlayerGO;

	/// <summary>
	/// Code 99 is the player's own fighter, 101 a league fighter.
	/// </summary>
	public void CreatePlayerFunc (int Code, bool Player1, string Name)
	{
		if (ShownPlayerGO)
		{
			Destroy (ShownPlayerGO);
		}
		ShownPlayerGO = new GameObject (Name);
		ShownPlayerGO.tag = Player1 ? "Player1" : "Player2";
		ShownPlayerGO.transform.position = SpawnPointGO.transform.position;
		Debug.Log ("Show fighter " + Name + " (" + Code.ToString () + ")");
	}
}
