/*
 * Hides its own object when a tournament stage above zero is already stored. It also lets a caller
 * re-randomize whichever of the four tournament objects currently has its Tournament component
 * enabled.
 */
using UnityEngine;

public class WhichTournementChoose : MonoBehaviour {

	public GameObject EasyTournament;
	public GameObject MediumTournament;
	public GameObject HardTournament;
	public GameObject LegendaryTournament;
	
	void Start () {
	
	 if(PlayerPrefs.GetInt("TournamentStage") > 0)
	 {
	   gameObject.SetActive(false);
	 }
	
	}
	
	public void RandomizeTournament()
	{
	  
	  // Each of the four objects is checked on its own, so several enabled tournaments are all
	  // randomized in one call.
	  if(EasyTournament.GetComponent<Tournament>().enabled == true )
	  {
      	EasyTournament.GetComponent<Tournament>().RandomizeFunc();
	  }
	  
	  if(MediumTournament.GetComponent<Tournament>().enabled == true )
	  {
	    MediumTournament.GetComponent<Tournament>().RandomizeFunc();
	  }
	  
	  if(HardTournament.GetComponent<Tournament>().enabled == true )
	  {
 	    HardTournament.GetComponent<Tournament>().RandomizeFunc();
	  }
	  
	  if(LegendaryTournament.GetComponent<Tournament>().enabled == true )
	  {
		LegendaryTournament.GetComponent<Tournament>().RandomizeFunc();
	  }
	
	}
	
}
