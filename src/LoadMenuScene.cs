/*
 * Loads a scene by the name it is given, for a UI event to call.
 */
using UnityEngine;

public class LoadMenuScene : MonoBehaviour {

	public void LoadLevelFunc (string LevelName)
	{
		Application.LoadLevel (LevelName);
	}
}
