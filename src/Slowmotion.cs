using UnityEngine;

public class Slowmotion : MonoBehaviour {

	public float SlowTimeScale = 0.3f;

	/// <summary>
	/// Gets the space key's press count: an even count slows the game, an odd one puts it back.
	/// </summary>
	public void SlowMotionFunc (int Counter)
	{
		if (Counter % 2 == 0)
		{
			Time.timeScale = SlowTimeScale;
		}
		else
		{
			Time.timeScale = 1;
		}
	}
}
