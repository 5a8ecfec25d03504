/*
 * Once armed by HitOnBool, a trigger contact with any collider other than this fighter's own four
 * is matched against the player's current punch type. A head punch on a "Head"-tagged collider, or
 * a body punch on a "Body"-tagged one, sets the matching InputScript flag.
 */
using UnityEngine;

public class HitDetector : MonoBehaviour {

	public Collider OwnHead;
	public Collider OwnBody;
	public Collider OwnLeftLeg;
	public Collider OwnRightLeg;

	public Animator PlayerAnim;
	public GameObject Player;
	public GameObject Enemy;

	public bool HitOnBool;

	void OnTriggerEnter(Collider other)
	{

		if (HitOnBool == true) {
	
			if (OwnHead != other
				&& OwnBody != other
				&& OwnLeftLeg != other
				&& OwnRightLeg != other) {
			
				if (Player.GetComponent<InputScript> ().HeadPunchBool == true
					&& other.transform.CompareTag ("Head")) {
					Player.GetComponent<InputScript> ().HeadBool = true;
					// Disarming here stops later contacts from registering until HitOnBool is set
					// again.
					HitOnBool = false;
				}

				if(Player.GetComponent<InputScript>().BodyPunchBool == true
					&& other.transform.CompareTag ("Body")){
					Player.GetComponent<InputScript>().BodyBool = true;
					HitOnBool = false;
				}
			}

		} 
	}
}
