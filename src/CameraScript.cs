using UnityEngine;

/// <summary>
/// Shakes the main camera around its resting place when a hit lands; Player1Bool is the side that
/// landed it.
/// </summary>
public class CameraScript : MonoBehaviour {

	public bool Player1Bool;
	public float ShakeTime = 0.2f;
	public float ShakeAmount = 0.05f;

	Vector3 RestPosition;
	float ShakeTimer;
	float Strength;

	void Start ()
	{
		RestPosition = transform.position;
	}

	public void StartShake (float strength)
	{
		Strength = strength;
		ShakeTimer = ShakeTime;
	}

	void Update ()
	{
		if (ShakeTimer > 0)
		{
			ShakeTimer -= Time.deltaTime;
			float Amount = Strength * ShakeAmount;
			transform.position = RestPosition + new Vector3 (Random.Range (-Amount, Amount), Random.Range (-Amount, Amount), 0);
			if (ShakeTimer <= 0)
			{
				transform.position = RestPosition;
			}
		}
	}
}
