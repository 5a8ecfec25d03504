/*
 * Polls the keyboard each frame and turns key presses into calls on the two fighters and the
 * slow-motion object. Keys 1 to 6 fire fixed attacks. The q, w, e head keys and the a, s, d body
 * keys alternate between left and right hands. Right Shift holds Player2's auto block, and the
 * arrow keys turn or step.
 */
using UnityEngine;

public class KeyInputScript : MonoBehaviour {

	public GameObject Player1GO;
	public GameObject Player2GO;
	public GameObject SlowMotionGO;
	public GameObject ComboBtn1;
	public GameObject ComboBtn2;
	public GameObject ComboBtn3;
	public GameObject SuperPunchBtn1;
	public GameObject SuperPunchBtn2;
	public GameObject SuperPunchBtn3;

	/// <summary>
	/// One counter is shared by all six punch keys. Each press increments it first, so odd values
	/// throw left and even values throw right. For example, q then w gives a left jab and then a
	/// right hook, not two left punches.
	/// </summary>
	int HitCounter = 0;

	int SlowMotionCounter = 0;

	void Update () {

		if(Input.GetKeyDown("1"))
		{
			Player1GO.GetComponent<InputScript>().HardKick1();
		}
		if(Input.GetKeyDown("2"))
		{
			Player1GO.GetComponent<InputScript>().HardKick2();
		}
		if(Input.GetKeyDown("3"))
		{
			Player1GO.GetComponent<InputScript>().HardKick3();
		}
		if(Input.GetKeyDown("4"))
		{
			Player1GO.GetComponent<InputScript>().SuperKick1();
		}
		if(Input.GetKeyDown("5"))
		{
			Player1GO.GetComponent<InputScript>().SuperKick2();
		}
		if(Input.GetKeyDown("6"))
		{
			Player1GO.GetComponent<InputScript>().SuperKick3();
		}
			if(Input.GetKeyDown("e"))
			{
				HitCounter ++;
				if(HitCounter%2  != 0)
				{
					Player1GO.GetComponent<InputScript>().LeftUppercut();
				}
				else
				{
					Player1GO.GetComponent<InputScript>().RightUppercut();
				}
			}
			if(Input.GetKeyDown("w"))
			{
				HitCounter ++;
				if(HitCounter%2  != 0)
				{
					Player1GO.GetComponent<InputScript>().LeftHook();
				}
				else
				{
					Player1GO.GetComponent<InputScript>().RightHook();
				}
			}
			if(Input.GetKeyDown("q"))
			{
				HitCounter ++;
				if(HitCounter%2  != 0)
				{
					Player1GO.GetComponent<InputScript>().LeftJab();
				}
				else
				{
					Player1GO.GetComponent<InputScript>().RightJab();
				}
			}
		//Body
		if(Input.GetKeyDown("d"))
		{
			HitCounter ++;
			if(HitCounter%2  != 0)
			{
				Player1GO.GetComponent<InputScript>().LeftUppercutBody();
			}
			else
			{
				Player1GO.GetComponent<InputScript>().RightUppercutBody();
			}
		}
		if(Input.GetKeyDown("s"))
		{
			HitCounter ++;
			if(HitCounter%2  != 0)
			{
				Player1GO.GetComponent<InputScript>().LeftHookBody();
			}
			else
			{
				Player1GO.GetComponent<InputScript>().RightHookBody();
			}
		}
		if(Input.GetKeyDown("a"))
		{
			HitCounter ++;
			if(HitCounter%2  != 0)
			{
				Player1GO.GetComponent<InputScript>().LeftJabBody();
			}
			else
			{
				Player1GO.GetComponent<InputScript>().RightJabBody();
			}
		}
		//END Body

		if(Input.GetKeyDown("space"))
		{
			// The counter is passed before it is incremented, so the first press sends 0, the
			// second sends 1, and so on.
			SlowMotionGO.GetComponent<Slowmotion>().SlowMotionFunc(SlowMotionCounter);
			SlowMotionCounter++;
		}

		if(Input.GetKeyDown(KeyCode.RightShift))
		{
			// The down/up pair keeps Player2 auto-blocking only while Right Shift is held.
			Player2GO.GetComponent<InputScript>().AutoBlockingON();
		}
		if(Input.GetKeyUp(KeyCode.RightShift))
		{
			Player2GO.GetComponent<InputScript>().AutoBlockingOff();
		}

		if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			// Turning calls a PlayerMovement found on this same GameObject, not on either fighter.
			gameObject.GetComponent<PlayerMovement>().Turnleft();
		}
		if(Input.GetKeyDown(KeyCode.DownArrow))
		{
			gameObject.GetComponent<PlayerMovement>().TurnRight();
		}
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			Player1GO.GetComponent<InputScript>().StartBigStepBackward();
		}
	}

}
