/*
 * Drives one replay camera that frames the two fighters from around their midpoint and tracks one
 * fighter's head. Start places it at StartDistance along the line between the fighters, turned by
 * Angle for camera numbers 1 to 3, and sets a slowed time scale. Update then eases it toward a
 * point at distance from the midpoint while it looks at the head. RestartCam returns it to where
 * it stood when Start ran.
 */
using UnityEngine;

public class ReplayCams : MonoBehaviour {
	
	
	public GameObject Player1;
	public GameObject Player2;
	public Vector3 Offset;
	public float distance;
	private Vector3 velocity = Vector3.zero;
	public float SpeedOfCam;
	public float StartDistance;
	public int ReplayCamNumber;
	public bool Player1WinsBool;
	public float Angle;
	private Vector3 dir1;
	private Vector3 StartPos;
	public GameObject Player1Head;
	public GameObject Player2Head;

	// Use this for initialization
	void Start () 
	{
		StartPos = gameObject.transform.position;
		Vector3 midPos = Vector3.Lerp(Player1.transform.position,Player2.transform.position,0.5f);

		if(Player1WinsBool == false)
		{
			 dir1 = Player1.transform.position - Player2.transform.position;
		}

		else
		{
			 dir1 = Player2.transform.position - Player1.transform.position;
		}
		// 0.65 is used when ReplayCamNumber is not 1, 2 or 3; those numbers pick 0.85, 0.65 and
		// 0.75.
		Time.timeScale = 0.65f;
        if (ReplayCamNumber == 1)
        {
			dir1 = Quaternion.Euler(0, Angle, 0) * dir1; 
			Time.timeScale = 0.85f;
        }

	    if (ReplayCamNumber == 2)
	    {
		    dir1 = Quaternion.Euler(0, Angle, 0) * dir1; 
			Time.timeScale = 0.65f;
	    }
		if (ReplayCamNumber == 3)
		{
			dir1 = Quaternion.Euler(0, Angle, 0) * dir1; 
			Time.timeScale = 0.75f;
		}


		transform.position = midPos + new Vector3(0,Offset.y / 1.1f,0) + dir1.normalized * StartDistance;


	
	}

	public void RestartCam()
	{
		gameObject.transform.position = StartPos;
	}

	void Update()
	{	
		Vector3 midPos = Vector3.Lerp(Player1.transform.position,Player2.transform.position,0.5f);

		if(Player1WinsBool == false)
		{
			dir1 = transform.position - Player2Head.transform.position;
		}

		else
		{
			 dir1 = transform.position - Player1Head.transform.position;
		}

		if (ReplayCamNumber == 1)
		{
			// The direction is taken from the camera's current position, so rotating it by Angle
			// every frame keeps moving the target, and a nonzero Angle makes the camera circle.
			dir1 = Quaternion.Euler(0, Angle, 0) * dir1; 
		}

		if (ReplayCamNumber == 2)
		{
			dir1 = Quaternion.Euler(0, Angle, 0) * dir1; 
		}
		if (ReplayCamNumber == 3)
		{
			dir1 = Quaternion.Euler(0, Angle, 0) * dir1; 
		}
		if(Player1WinsBool == false)
		{
			transform.LookAt (Player2Head.transform.position);
		}
		
		else
		{
			transform.LookAt (Player1Head.transform.position);
		}
		transform.position = Vector3.SmoothDamp (transform.position, midPos + dir1.normalized * distance + Offset, ref velocity, SpeedOfCam);
		
	}	
}
