using UnityEngine;

public class GambleScript : MonoBehaviour {

	public string[] Items = { "PowerUps", "Perks", "BoostPool" };

	/// <summary>
	/// The reward of a finished video: one more of an item drawn at random.
	/// </summary>
	public void GetItems ()
	{
		string Item = Items[Random.Range (0, Items.Length)];
		int Count = PlayerPrefs.GetInt (Item);
		PlayerPrefs.SetInt (Item, Count + 1);
		Debug.Log ("You got one more " + Item);
	}
}
