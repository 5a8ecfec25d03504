/*
 * Replays the LeftPunch animation whenever accumulated frame time passes Interval, then zeroes the
 * timer.
 */
using UnityEngine;

public class SelectionAnimation : MonoBehaviour {

	public float Interval;
	
	private float timer;
	

	void Start() {
	}
	
	void Update() {
		
		timer += Time.deltaTime;
		
		if (timer > Interval)
		{
			gameObject.GetComponent<Animator>().Play("LeftPunch");
			timer = 0;
		}
			
	}
}
