/*
 * Wraps the Unity Ads service for menu buttons. Awake initializes the service when the platform
 * supports it, then starts a coroutine that polls every frame until an ad is ready and sets
 * IsReadyBool. The public Show methods initialize again and either wait for any ad or show the
 * rewardedVideoZone placement with a result callback. A finished rewarded view calls
 * GambleScript.GetItems or RollGold.GetGold on this same object; other outcomes only log.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityTestAd : MonoBehaviour {

	
	public GameObject RollBorderGO;
	public GameObject NotReadyText;
	public GameObject[] HideGameObjects;
	int NoCommercialInt;

	public GameObject ADSGO;

	/// <summary>
	/// Set to true once the readiness poll succeeds and never set back to false in this class.
	/// </summary>
	public bool IsReadyBool;

	void Awake ()
	{
		// Initialize the Ads service:
		if(Advertisement.isSupported) {
			Advertisement.Initialize("YOUR_GAME_ID", false);
		} else {
			Debug.Log("Platform not supported");
		}	
		
		TestUnityIsReady();
	}
	/// <summary>
	/// Shows the default placement without a result callback, so no reward is tied to this path.
	/// </summary>
	public void ShowShortVideoADS()
	{
		Advertisement.Initialize("YOUR_GAME_ID", false);
		StartCoroutine(ShowAdWhenReady());
	}
	
	/// <summary>
	/// Yields one frame at a time until the service reports ready, so the ad appears as soon as one
	/// loads and the coroutine never ends if none does.
	/// </summary>
	IEnumerator ShowAdWhenReady() {
		while (!Advertisement.isReady())
		{
			yield return null;		
		}
		Advertisement.Show();
	}
	
	
	IEnumerator ShowRewardAdWhenReady() {
		while (!Advertisement.isReady())
		{
			yield return null;		
		}
		Advertisement.Show("rewardedVideoZone");
	}
	public void TestUnityIsReady()
	{
		StartCoroutine(IsUNityADSRDY());
	}
	

	
	
	
	/// <summary>
	/// Uses the same per-frame poll as ShowAdWhenReady, but only records readiness instead of
	/// showing an ad.
	/// </summary>
	IEnumerator IsUNityADSRDY() {
		while (!Advertisement.isReady())
		{
			yield return null;		
		}
		
		IsReadyBool = true;
		
	}
	
	public void ShowRewardVideoADS()
	{
		
		Advertisement.Initialize("YOUR_GAME_ID", false);
		PlayUnityVideoAd();
	}
	
	
	public void ShowUnityVideo()
	{
		Advertisement.Initialize("YOUR_GAME_ID", false);
		StoreVideoADS();
	}
	
	/// <summary>
	/// When the rewarded zone is not ready, this falls back to PracticeADS.ShowFullScreenVideo on
	/// the same object and returns false; when it is ready, no outcome grants a reward and each one
	/// only logs.
	/// </summary>
	bool StoreVideoADS()
	{
		Advertisement.Initialize("YOUR_GAME_ID", false);
		if (Advertisement.isReady("rewardedVideoZone"))
		{
			
			bool resultBool;
			resultBool = true;
			Advertisement.Show("rewardedVideoZone", new ShowOptions {
		        pause = true,
		        resultCallback = result => {
		            switch (result)
		            {
			            case ShowResult.Finished:
			                break;
			            case ShowResult.Failed:
			                Debug.Log ("FAILED");
			                break;
			            case ShowResult.Skipped:
			                Debug.Log ("SKIPPED");
			                break;
		            }
		        }
		    });
		return resultBool;
			
		}
		else
		{
			gameObject.GetComponent<PracticeADS>().ShowFullScreenVideo();
			return false;
			
		}
	}
	
	IEnumerator GOToTraining() {
		yield return new WaitForSeconds(1.5f);
		gameObject.GetComponent<LoadMenuScene>().LoadLevelFunc("Training");
	}
	
	/// <summary>
	/// Returns false at once when the rewarded zone is not ready; otherwise the callback decides
	/// the reward when the view ends.
	/// </summary>
	bool PlayUnityVideoAd()
	{
		
		Advertisement.Initialize("YOUR_GAME_ID", false);
		if (Advertisement.isReady("rewardedVideoZone"))
		{
			bool resultBool = true;
			Advertisement.Show("rewardedVideoZone", new ShowOptions {
		        pause = true,
		        resultCallback = result => {
		            switch (result)
		            {
			            case ShowResult.Finished:
							resultBool = true;
							Debug.Log("GET REWARD!");
							// GetComponent runs when the callback fires, so GambleScript must be
							// on this object at that moment.
							gameObject.GetComponent<GambleScript>().GetItems();
			                break;
			            case ShowResult.Failed:
							resultBool = false;
			                Debug.Log ("FAILED");
			                break;
			            case ShowResult.Skipped:
							resultBool = false;
			                Debug.Log ("SKIPPED");
			                break;
		            }
		        }
		    });
		return resultBool;
        }
		else
		return false;
	}
	
	/// <summary>
	/// Unlike the other Show methods this one skips its own Initialize call, because
	/// PlayUnityVideoAdGold performs it.
	/// </summary>
	public void ShowRewardVideoADSGold()
	{
		PlayUnityVideoAdGold();
	}
	
	/// <summary>
	/// Follows the same flow as PlayUnityVideoAd, but a finished view pays out through
	/// RollGold.GetGold instead of GambleScript.
	/// </summary>
	bool PlayUnityVideoAdGold()
	{
		
		Advertisement.Initialize("YOUR_GAME_ID", false);
		if (Advertisement.isReady("rewardedVideoZone"))
		{
			bool resultBool = true;
			Advertisement.Show("rewardedVideoZone", new ShowOptions {
		        pause = true,
		        resultCallback = result => {
		            switch (result)
		            {
			            case ShowResult.Finished:
							resultBool = true;
							Debug.Log("GET REWARD!");
							gameObject.GetComponent<RollGold>().GetGold();
			                break;
			            case ShowResult.Failed:
							resultBool = false;
			                Debug.Log ("FAILED");
			                break;
			            case ShowResult.Skipped:
							resultBool = false;
			                Debug.Log ("SKIPPED");
			                break;
		            }
		        }
		    });
		return resultBool;
        }
		else
		return false;
	}
	
	
	IEnumerator WaitSomeSecounds() {
		NotReadyText.SetActive(true);
		
		yield return new WaitForSeconds(2.5f); // Will wait for 2.5 seconds before continuing
        NotReadyText.SetActive(false);
	}
	
	
	IEnumerator HideRollBorder() {
		yield return new WaitForSeconds(4.5f);
		
		for(int i = 0; i < HideGameObjects.Length; i++)
		{
			HideGameObjects[i].SetActive(false);
		}
	}
}
