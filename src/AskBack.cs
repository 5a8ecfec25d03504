/*
 * Shows a confirmation panel and pauses the game by setting the time scale to 0, and hides the
 * panel again while restoring normal speed.
 */
using UnityEngine;


public class AskBack : MonoBehaviour
{

	public GameObject QuestionBorder;

	public void QuestionBorderFunction ()
	{
				QuestionBorder.SetActive (true);
				Time.timeScale = 0;
		}

	public void HideQuestionBorderFunc()
	{

		QuestionBorder.SetActive (false);
		Time.timeScale = 1;

	}


}
