/*
 * Activates every object in its list whenever Show is called.
 */
using UnityEngine;

public class ShowGameObject : MonoBehaviour {

	public GameObject[] ShowGameObjects;

	public void Show ()
	{
		for (int i = 0; i < ShowGameObjects.Length; i++)
		{
			ShowGameObjects[i].SetActive (true);
		}
	}
}
