using UnityEngine;

/// <summary>
/// The fighter's own motions and calls: the knockout animation and the "come on" shout.
/// </summary>
public class MotionPlayer : MonoBehaviour {

	public AudioClip ComeOnSound;

	public void KOAnimation ()
	{
		gameObject.GetComponent<Animator>().Play ("KnockOut");
	}

	public void ComeOnSoundFunc ()
	{
		gameObject.GetComponent<AudioSource>().clip = ComeOnSound;
		gameObject.GetComponent<AudioSource>().Play();
	}
}
