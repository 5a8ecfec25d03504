using UnityEngine;
using UnityEngine.Advertisements;

public class PracticeADS : MonoBehaviour {

	/// <summary>
	/// Shows a full-screen video ad when one is ready.
	/// </summary>
	public void ShowFullScreenVideo ()
	{
		if (Advertisement.isReady ())
		{
			Advertisement.Show ();
		}
		else
		{
			Debug.Log ("No video ad ready");
		}
	}
}
