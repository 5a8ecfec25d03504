/*
 * Shows the promo border the first time this runs in each app session, using a PlayerPrefs flag
 * that quitting clears again.
 */
using UnityEngine;

public class PromoBanner : MonoBehaviour {

    public GameObject Border;

	// Use this for initialization
	void Start () 
    {
       
        // A missing key reads as 0, so a fresh install also shows the border.
        int PromoBorderInt = PlayerPrefs.GetInt("PromoBorder");
        if (PromoBorderInt == 0)
        {
            Border.SetActive(true);
            PlayerPrefs.SetInt("PromoBorder", 1);
        }
	}

    private void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("PromoBorder", 0);
    }

}
