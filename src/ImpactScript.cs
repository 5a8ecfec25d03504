/*
 * Pushes the head or body rigidbody along world forward by ImpactForce, and applies one head push
 * at Start.
 */
using UnityEngine;

public class ImpactScript : MonoBehaviour {

	public float ImpactForce;

	public GameObject Head;
	public GameObject Body;

	void Start(){
		ImpactLeftFunc ();
	}

	public void ImpactLeftFunc(){
		// AddForce takes world-space direction, so the push ignores which way the head faces.
		Head.GetComponent<Rigidbody> ().AddForce (Vector3.forward * ImpactForce);
	}

	public void ImpactRightFunc(){
		Head.GetComponent<Rigidbody> ().AddForce (Vector3.forward * ImpactForce);
	}

	public void ImpactUppFunc(){
		Head.GetComponent<Rigidbody> ().AddForce (Vector3.forward * ImpactForce);
	}

	public void ImpactBodyFunc(){
		Body.GetComponent<Rigidbody>().AddForce(Vector3.forward * ImpactForce);
	}
}
