using UnityEngine;
using UnityEngine.UI;

public class LightScript : MonoBehaviour 
{
	public GameObject Player1;
	public GameObject Player2;



	// Use this for initialization
	void Start ()
	{

		Player1 = GameObject.FindWithTag("Player1");

		Player2 = GameObject.FindWithTag("Player2");






	}
	
	// Update is called once per frame
	void Update ()
	
	{



		// The light aims at the midpoint between both fighters; both tagged objects must exist
		// when Start runs, or this throws every frame.
		Vector3 targetPos = Vector3.Lerp (Player1.transform.position, Player2.transform.position, 0.5f);

		transform.LookAt (targetPos);
	}

}
