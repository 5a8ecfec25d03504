/*
 * Awards 5 gold: it adds 5 to the saved Gold count and shows the congratulation panel with the new
 * total. Unless NOFireWorksBool is set, it also shows fireworks for 3 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class RollGold : MonoBehaviour {

    public GameObject CongratulationGoldBorder;
    public Text HeadLineGoldText;
    public Text YouWonGoldText;
    public Text GoldTextGo;
    public Text GlobalGoldGO;

    public GameObject FireWorksGo;
    public bool NOFireWorksBool;

	public void GetGold()
	{
		CongratulationGoldBorder.SetActive (true);
		HeadLineGoldText.text = "CONGRATULATION!";
		YouWonGoldText.text = "YOU WON 5 GOLD!";
		int Gold = PlayerPrefs.GetInt("Gold");
		Gold += 5;
		PlayerPrefs.SetInt("Gold",Gold);
		GoldTextGo.text = "+5 GOLD!";
		// The global display shows the saved total after the addition, not the 5 just won.
		GlobalGoldGO.text = Gold.ToString ();

        if (!NOFireWorksBool)
        {
            StartCoroutine(ShowFireWorks());
        }
	}

    IEnumerator ShowFireWorks()
    {
        FireWorksGo.SetActive(true);
        yield return new WaitForSeconds(3);
        FireWorksGo.SetActive(false);
    }



}
