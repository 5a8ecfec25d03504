/*
 * Reads stored PlayerPoints at start and truncates it to int.
 */
using UnityEngine;

public class UnlockGym : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	float playerPoints = PlayerPrefs.GetFloat("PlayerPoints");
	int wholePlayerPoints = (int)playerPoints;
	
	}

}
