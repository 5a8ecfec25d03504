/*
 * Runs the knockdown count. Each second it advances KoCounter, shows the next number sprite and
 * restarts a grow-and-fade animation. When the count ends it turns its own GameObject off. With
 * Player1bool set, the count runs two ticks longer and calls ResetAndKO, which ends the fight for
 * both fighters.
 */
using UnityEngine;
using UnityEngine.UI;

public class KOText : MonoBehaviour
{
	public Image KoImageText;
	public float Timer;
	public int KoCounter;
	public bool Player1bool;
	public GameObject GameLogicGO;
	public GameObject KOCamera;
	public GameObject MainCamera;
	public GameObject FirstKOCameraGO;
	public Sprite[] KOSprites;
	public AudioClip KoCounterSound;
	public GameObject KOEyeCloseImg;
	public bool Player1Bool;

	public bool StartOnce;

	public GameObject Player1GO;
	public GameObject Player2GO;
	public GameObject MiniBarGO;

	public void KOCounterSoundStart()
	{
		// StartOnce stops the every-frame call from restarting the clip. Nothing here clears it,
		// so the sound plays once per component.
		if(!StartOnce)
		{
			gameObject.GetComponent<AudioSource>().enabled = true;
			gameObject.GetComponent<AudioSource>().clip = KoCounterSound;
			gameObject.GetComponent<AudioSource>().Play();
			StartOnce = true;
		}
	}

	public void KOCounterSoundStop()
	{
		gameObject.GetComponent<AudioSource>().enabled = false;
	}


	/// <summary>
	/// Zeroes both fighters' life and block and dodge chances and switches to the replay's first
	/// camera, which leaves neither side able to act.
	/// </summary>
	public void ResetAndKO()
	{
		FirstKOCameraGO.SetActive(true);
		KOCamera.SetActive(false);

		Player1GO.GetComponent<HealthScript>().life = 0.0f;
		Player2GO.GetComponent<HealthScript>().life = 0.0f;

		GameLogicGO.GetComponent<ReplayScript>().FirsCamStart(true);
		Player1GO.GetComponent<RandomRage>().Reset();
		Player1GO.gameObject.GetComponent<MotionPlayer>().KOAnimation();
		Player1GO.GetComponent<InputScript>().EnemyBlockChance = 0.0f;
		Player1GO.GetComponent<InputScript>().EnemyBlockChanceBody = 0.0f;
		Player2GO.GetComponent<InputScript>().EnemyBlockChance = 0.0f;
		Player2GO.GetComponent<InputScript>().EnemyBlockChanceBody = 0.0f;
		Player1GO.GetComponent<InputScript>().DodgeChance = 0.0f;
		Player2GO.GetComponent<InputScript>().DodgeChance = 0.0f;
		Player2GO.GetComponent<AI>().CounterAttackChance = 0.0f;

		MiniBarGO.SetActive(false);

	}

	// Update is called once per frame
	void Update ()
	{

		if(Player1Bool)
		{
			KOCounterSoundStart();
		}

		// Scale and alpha come from Timer and KoCounter. For example, at KoCounter 3 and Timer 0.5
		// the scale is 1 + 0.3 + 0.5 = 1.8 and the alpha is 1 - 0.4 = 0.6.
		Timer+= Time.deltaTime;
		KoImageText.rectTransform.localScale = new Vector3(1.0f + (KoCounter/10.0f) + (Timer), 1.0f + (KoCounter/10.0f) + (Timer), 1.0f + (KoCounter/10.0f) + (Timer));
		KoImageText.color = new Color(1.0f,1.0f,1.0f,1.0f - (Timer/1.25f));
		if(Timer >1.0f)
		{
			// The guard keeps the index within KOSprites. The Player1bool path reads indices up to
			// 9, so it needs ten sprites. The other path stops after index 8.
			if(KoCounter <= 9)
			{
				KoImageText.sprite = KOSprites[KoCounter];
			}
			KoCounter++;
			Timer = 0;
			if(Player1bool)
			{
				// The count reaches 11 only after one tick with no new sprite. KoCounter is then
				// set back to 9 before the object is disabled.
				if(KoCounter >= 11)
				{
					Debug.Log("YOOUUU LOOOSE");
					KoCounter = 9;
					KoImageText.sprite = null;
					ResetAndKO();
					KOEyeCloseImg.SetActive(false);

					gameObject.SetActive(false);
				}
			}
			else
			{
				if(KoCounter >= 9)
				{
					KoCounter = 9;
					KoImageText.sprite = null;
					gameObject.SetActive(false);
				}
			}
		}
	}
}
