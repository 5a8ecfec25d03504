/*
 * Syncs PlayerPrefs progress with a server, keyed by the device's Android ID. On the first launch
 * it posts every key listed in PlayerPrefStrings as a new record, then requests the stored
 * progress back and writes it into PlayerPrefs. Later launches only post an update. After the
 * download step it either grants the full-version starter bundle once or enables
 * FirstTimeStartGame. Progress travels as alternating keys and values separated by '/'.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class AndroidID : MonoBehaviour {

	public Text AndroidText;
	private string android_id;
	private string PlayerProgress;
	public List<string> PlayerPrefStrings = new List<string>();
	string successLogin;
	private string PlayerPrefsString;
	private string PlayerPrefsValue;
	private string successLogin1;
	int counter;
	string vergleich;
	private string PlayerDLString;

	public GameObject DownloadingGO;

	public bool FullVersionBool;
	public string ServerAddress = "http://203.0.113.10";
	public GameObject FullVersionGO;

	public List<GameObject> AllFighters = new List<GameObject>();




	void Awake()
	{
		// Reads the Secure android_id setting through the Java bridge, using the current
		// activity's content resolver.
		AndroidJavaClass up = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject> ("currentActivity");
		AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject> ("getContentResolver");
		AndroidJavaClass secure = new AndroidJavaClass ("android.provider.Settings$Secure");
		android_id = secure.CallStatic<string> ("getString", contentResolver, "android_id");

		// FirstTimeUpload 0, which is also what a missing key returns, selects the
		// insert-and-download path. The flag is set to 1 immediately, before the requests finish.
		if (PlayerPrefs.GetInt ("FirstTimeUpload") == 0) {
			FirstTime ();
			PlayerPrefs.SetInt ("FirstTimeUpload", 1);
		}
		else {

			DownloadingGO.SetActive (false);
			for (int i = 0;i < PlayerPrefStrings.Count; i++)
			{
				// Builds "key/value/" for each entry, so Gold 200 and Perks 5 give
				// "Gold/200/Perks/5/".
				PlayerProgress += PlayerPrefStrings [i] + "/" + PlayerPrefs.GetInt (PlayerPrefStrings [i]) + "/";
			}
			Debug.Log ("PlayerProgres: " + PlayerProgress);
			WWWForm form = new WWWForm ();
			form.AddField ("DeviceID", android_id);
			form.AddField ("GameProgress", PlayerProgress);

			WWW w = new WWW (ServerAddress + "/UpdateKB.php", form);
			StartCoroutine (Update (w));
			Debug.Log ("UpdateTable");
		}

	}
		


	/// <summary>
	/// Posts the current progress as a new record; Register chains the download once the post
	/// completes.
	/// </summary>
	public void FirstTime ()
	{
		for (int i = 0;i < PlayerPrefStrings.Count; i++)
		{
			PlayerProgress += PlayerPrefStrings [i] + "/" + PlayerPrefs.GetInt (PlayerPrefStrings [i]) + "/";
		}
		Debug.Log ("PlayerProgres: " + PlayerProgress);
		WWWForm form = new WWWForm ();
		form.AddField ("DeviceID", android_id);
		form.AddField ("GameProgress", PlayerProgress);

		WWW w = new WWW (ServerAddress + "/InsertKB.php", form);
		StartCoroutine (Register (w));
	}

	/// <summary>
	/// Waits for an update post to complete.
	/// </summary>
	IEnumerator Update(WWW w)
	{
		yield return w;
		if (w.error == null) {
		}
	}

	/// <summary>
	/// On success, requests the stored progress for this device and hands the response to
	/// DownloadFunc for parsing.
	/// </summary>
	IEnumerator Register(WWW w)
	{
		yield return w;
		if (w.error == null) {
			Debug.Log (w.text);
			if (w.isDone == true) {
				WWWForm form2 = new WWWForm ();
				form2.AddField ("DeviceID", android_id);

				WWW w2 = new WWW (ServerAddress + "/DownloadKB.php", form2);
				StartCoroutine (DownloadFunc (w2));
				Debug.Log ("Downloading");

			}

		} else {
			// Not registered: the next launch tries again, and this one goes on as after a failed
			// download.
			PlayerPrefs.SetInt ("FirstTimeUpload", 0);
			StartCoroutine (DownloadFunc (w));
		}

	}


	/// <summary>
	/// Parses the response one character at a time, collecting text up to each '/'. The first slash
	/// ends a key and the second ends its value, which is then stored with PlayerPrefs.SetInt.
	/// </summary>
	IEnumerator DownloadFunc (WWW w2)
	{
		yield return w2;
		if (w2.error == null) {
			PlayerDLString = w2.text;

		}

		// A failed request leaves PlayerDLString null, so parsing is skipped.
		if (PlayerDLString != null) {
			for (int i = 0; i < PlayerDLString.Length; i++) {
				successLogin1 += PlayerDLString [i];

				if (PlayerDLString [i] == '/') {
					counter = counter + 1;

					if (counter == 1) {
						PlayerPrefsString = successLogin1;
						PlayerPrefsString = PlayerPrefsString.Replace ("/", string.Empty);
					}
					if (counter == 2) {
						PlayerPrefsValue = successLogin1;
						PlayerPrefsValue = PlayerPrefsValue.Replace ("/", string.Empty);
						// The buffer still holds the key, so removing the slashes and the key
						// leaves the value: "Gold/150/" becomes "Gold150" and then "150".
						PlayerPrefsValue = PlayerPrefsValue.Replace (PlayerPrefsString, string.Empty);
						int ValueInt;
						// A non-numeric value parses to 0 and is still stored.
						int.TryParse (PlayerPrefsValue, out ValueInt);
						Debug.Log (PlayerPrefsString + " " + ValueInt);
						PlayerPrefs.SetInt (PlayerPrefsString, ValueInt);
						counter = 0;
						successLogin1 = string.Empty;

					}

				}



			}
		}


		// Also reached from Register's failure path with the finished insert request, so the
		// download indicator still closes.
		if (w2.isDone == true) {
			DownloadingGO.SetActive (false);

			if (FullVersionBool == true)
			{
				// IsProVersion
				FullVersionGO.SetActive(true);
				int ProVersionInt = PlayerPrefs.GetInt ("ProVersionBool");

				// The starter bundle is given only when ProVersionBool, Gold, Perks and BoostPool
				// are all 0, so a restored or already granted profile gets nothing.
				if (ProVersionInt == 0 && PlayerPrefs.GetInt("Gold") == 0 && PlayerPrefs.GetInt("Perks") == 0 && PlayerPrefs.GetInt ("BoostPool") == 0) {
					PlayerPrefs.SetInt ("Gold", 200);

					int ProVersionBoostPool = PlayerPrefs.GetInt("BoostPool");
					ProVersionBoostPool += 25;
					PlayerPrefs.SetInt("BoostPool", ProVersionBoostPool);


					int ProVersionPerks = PlayerPrefs.GetInt("Perks");
					ProVersionPerks += 5;
					PlayerPrefs.SetInt("Perks", ProVersionPerks);

					PlayerPrefs.SetInt ("NoCommercial", 1);
					PlayerPrefs.SetInt ("ZaldanoStore", 1);
					PlayerPrefs.SetInt ("ProVersionBool", 1);


					// Cleared first because the field still holds the string built in Awake or
					// FirstTime.
					PlayerProgress = string.Empty;
					for (int i = 0;i < PlayerPrefStrings.Count; i++)
					{
						PlayerProgress += PlayerPrefStrings [i] + "/" + PlayerPrefs.GetInt (PlayerPrefStrings [i]) + "/";
					}
					Debug.Log ("PlayerProgres: " + PlayerProgress);
					WWWForm form = new WWWForm ();
					form.AddField ("DeviceID", android_id);
					form.AddField ("GameProgress", PlayerProgress);

					WWW w = new WWW (ServerAddress + "/UpdateKB.php", form);
					StartCoroutine (Update (w));
					Debug.Log ("UpdateTable");
				}



			} else {

				// Versions that are not full hand over to FirstTimeStartGame.
				gameObject.GetComponent<FirstTimeStartGame>().enabled = true;
			}



			}
		}
}
