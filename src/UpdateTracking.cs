/*
 * Uploads seven mode-start counters kept in PlayerPrefs to a server script when the object wakes,
 * and zeroes them once the reply arrives without error. Awake reads and logs each counter, posts
 * all of them as form fields under their own key names, and hands the request to the Update
 * coroutine. That coroutine waits for the request, logs the reply text and clears the same seven
 * keys.
 */
using UnityEngine;
using System.Collections;

public class UpdateTracking : MonoBehaviour {

	public string ServerAddress = "http://203.0.113.10";

	void Awake () {
		
		int carrer = PlayerPrefs.GetInt("StartCareer");
		int quickfight = PlayerPrefs.GetInt("StartQuickFight");
		int tournament = PlayerPrefs.GetInt("StartTournament");
		int challange = PlayerPrefs.GetInt("StartChallange");
		int league = PlayerPrefs.GetInt("StartLeague");
		
		int Gamble = PlayerPrefs.GetInt("StartGambleWE");
		int Training = PlayerPrefs.GetInt("StartTrainingWE");
		Debug.Log(carrer);
		Debug.Log(quickfight);
		Debug.Log(tournament);
		Debug.Log(challange);
		Debug.Log(league);
		Debug.Log(Gamble);
		Debug.Log(Training);
		WWWForm form = new WWWForm ();
        form.AddField("StartCareer",carrer);
        form.AddField("StartQuickFight",quickfight);
        form.AddField("StartTournament",tournament);
        form.AddField("StartChallange",challange);
        form.AddField("StartLeague",league);
		form.AddField("StartGambleWE",Gamble);
        form.AddField("StartTrainingWE",Training);
        WWW w = new WWW (ServerAddress + "/BigUploadKB.php", form);
        StartCoroutine(Update (w));
	}
	
	IEnumerator Update(WWW w)
	{
		// Yielding the WWW suspends the coroutine until the request finishes, so the checks below
		// see the final error and text.
		yield return w;
		if (w.error == null)
        {
			Debug.Log(w.text);
			if (w.isDone)
			{
			    // The counters are reset only after a reply without error, so after a failed
			    // upload the counts stay stored for the next wake.
			    PlayerPrefs.SetInt("StartCareer",0);
			    PlayerPrefs.SetInt("StartQuickFight",0);
			    PlayerPrefs.SetInt("StartTournament",0);
			    PlayerPrefs.SetInt("StartChallange",0);
			    PlayerPrefs.SetInt("StartLeague",0);
				PlayerPrefs.SetInt("StartGambleWE",0);
			    PlayerPrefs.SetInt("StartTrainingWE",0);
				
				Debug.Log("Clear Table");
			}
		}
	}

}
