using UnityEngine;

/// <summary>
/// The play-offs' win or lose board: it pays the gold PlayOffs set as it showed the board.
/// </summary>
public class WinPlayOffs : MonoBehaviour {

	public int PlayoffsGold;

	void Start ()
	{
		int Gold = PlayerPrefs.GetInt ("Gold");
		Gold += PlayoffsGold;
		PlayerPrefs.SetInt ("Gold", Gold);
		Debug.Log ("Play-offs gold: " + PlayoffsGold.ToString ());
	}
}
