/*
 * Reveals a screen's elements one after another. Once the player presses its button, it hands
 * control to the first-time start logic and puts game time back to normal speed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class ProVersion : MonoBehaviour 
{

    public GameObject BoostGO;
    public GameObject PerksGO;
    public GameObject GOldGO;
    public GameObject AddFreeGO;
    public GameObject InfoTextGO;
    public GameObject LetsStartGO;
    public GameObject FirstTimeGO;

    void Awake()
    {
        StartCoroutine(ShowAfterSomeSec());
    }
    
    /// <summary>
    /// Elements appear at 0.5, 1.0, 1.5, 2.0 and 2.5 seconds, and the start prompt and the button
    /// follow at 4.0 seconds, so the button cannot be pressed earlier. WaitForSeconds counts scaled
    /// time, so these delays follow Time.timeScale.
    /// </summary>
    IEnumerator ShowAfterSomeSec()
    {
        yield return new WaitForSeconds(0.5f);
        BoostGO.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        PerksGO.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        GOldGO.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        AddFreeGO.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        InfoTextGO.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        LetsStartGO.SetActive(true);
        gameObject.GetComponent<Button>().enabled = true;

    }

    public void StartFullversion() 
    {
        FirstTimeGO.GetComponent<FirstTimeStartGame>().enabled = true;
        gameObject.SetActive(false);
        // Restores normal speed, whatever time scale was active while this screen showed.
        Time.timeScale = 1;
    }

}
