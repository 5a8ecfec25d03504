/*
 * Plays SoundFile through this object's AudioSource whenever SucessSound is called.
 */
using UnityEngine;

public class PlaySingleAudio : MonoBehaviour
{
    public AudioClip SoundFile;

	public void SucessSound()
    {
        gameObject.GetComponent<AudioSource>().clip = SoundFile;
        gameObject.GetComponent<AudioSource>().Play();
    }
}
