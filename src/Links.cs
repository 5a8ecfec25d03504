/*
 * Each public method opens one fixed Google Play store page through Application.OpenURL, which
 * passes the address to the platform to open outside the game. None takes arguments, keeps state
 * or checks the outcome.
 */
using UnityEngine;

public class Links : MonoBehaviour 
{

	public void KBProLink()

	{

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.GarmeTia.KickboxingRoadToChampionP");



	}

	public void KBFreeLink()
	{
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.GarmeTia.KickboxingRoadToChampionF");
		
		
		
	}

	public void BoxingProLink()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.GarmeTia.UrbanSoccerChallenge");
		
		
		
		
	}


	public void BoxingFreeLink()
	{
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ObveFen.BoxingRoadToChampion");

	}

	public void MuayThaiFreeLink()
	{
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.GarmeTia.MuayThaiFightingOrigins");
		
	}
}
