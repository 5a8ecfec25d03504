/*
 * Spends one stored power-up when its button is clicked, heals player 1 by a twentieth of its
 * StartLife, then hides the button.
 */
using UnityEngine;

public class PowerUpScript : MonoBehaviour {
	public GameObject Player1GO;
    public GameObject GameLogicGO;

    public void PowerUpBtnClicked()
    {
        int PowerUps = PlayerPrefs.GetInt("PowerUps");
        PowerUps = PowerUps - 1;
        PlayerPrefs.SetInt("PowerUps", PowerUps);

        // For example, a StartLife of 1000 gives a heal of 50.
        float Add = Player1GO.GetComponent<HealthScript>().StartLife / 20f;
        Player1GO.GetComponent<HealthScript>().GetLife(Add,0);
        gameObject.SetActive(false);

    }
}
