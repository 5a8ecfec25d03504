/*
 * Plays FoodStepSound on this object's AudioSource each time StepSounds is called, but only when
 * Player1Bool is set.
 */
using UnityEngine;

public class PlayerSounds : MonoBehaviour {
    public AudioClip FoodStepSound;
    public bool Player1Bool;

    public void StepSounds()
    {
        if (Player1Bool)
        {
            gameObject.GetComponent<AudioSource>().clip = FoodStepSound;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
