using UnityEngine;

/// <summary>
/// Plays the fight's logo whoosh and win sound through this object's AudioSource.
/// </summary>
public class Sounds : MonoBehaviour {

	public AudioClip BoxLogoSound;
	public AudioClip WinSound;

	public void BoxLogoSoundPlay ()
	{
		gameObject.GetComponent<AudioSource>().clip = BoxLogoSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void WinSoundFunc ()
	{
		gameObject.GetComponent<AudioSource>().clip = WinSound;
		gameObject.GetComponent<AudioSource>().Play();
	}
}
