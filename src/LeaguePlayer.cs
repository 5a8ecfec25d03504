/*
 * Chooses which fighter the player uses in the league and keeps that choice in PlayerPrefs across
 * scene loads. SwipeInt indexes AvaibleCharacters, and the extra slot equal to Count means the
 * player's own created character. That slot is saved as 1000 under "LeaguePlayer". Each selection
 * loads the fighter's stats, fills the name, country, age and strength texts, and builds a preview
 * model through CreatePrefabPlayer. Awake restores the choice, then starts the league script and
 * its fight.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class LeaguePlayer : MonoBehaviour {

	/// <summary>
	/// Subtracted from Count to get the highest index a swipe may reach. The value 1 stops at the
	/// last listed fighter. The value 0, set when "Champion" is 1, also lets swipes reach the
	/// own-character slot.
	/// </summary>
	public int NoMyCharacterInt;

	public Text Player1NameTxt;
	public Text Player1TotalStrengthText;
	public Text Player1CountryTxt;
	public Text Player1AgeTxt;


	public List<GameObject> AvaibleCharacters = new List<GameObject>();

	public GameObject PlayerBorder;
	public GameObject Player1GO;

	public int SwipeInt;

	void Awake ()
	{
		NoMyCharacterInt = 1;
		if(PlayerPrefs.GetInt("Champion") == 1)
		{
			NoMyCharacterInt = 0;
		}

		SwipeInt = PlayerPrefs.GetInt("LeaguePlayer");

		// A stored fighter name overrides the stored index, so the choice follows the fighter even
		// if the list order changes. The last match wins. With no match the stored index is kept,
		// and an unset key reads as 0.
		if(SwipeInt != 1000)
		{
			for(int i =0;i<AvaibleCharacters.Count;i++)
			{
				if(AvaibleCharacters[i].GetComponent<CareerFighter>().Surname+AvaibleCharacters[i].GetComponent<CareerFighter>().Name == PlayerPrefs.GetString("LeaguePlayerName"))
				{
					SwipeInt = i;
				}
			}



		}

		Debug.Log(" SwipeInt "+SwipeInt.ToString());

		// 1000 becomes Count so that later swipes step from the own-character slot. For example,
		// SwipeLeft moves from Count to Count - 1.
		if(SwipeInt == 1000)
		{
			SwipeInt = AvaibleCharacters.Count;
			MyCharacterFunc();
		}
		else
		{
			// LeagueFighter is set here, before StartLeagueScript and Fight run at the end of
			// Awake, so those calls see the restored choice.
			AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true,false);
			StoreCharactersFunc();
			PlayerPrefs.SetInt("LeaguePlayer",SwipeInt);
			GetComponent<LeagueScript>().LeagueFighter = AvaibleCharacters[SwipeInt];

			PlayerPrefs.SetString("LeaguePlayerName",AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().Surname+AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().Name);
		}



		// LeagueStarted runs on every load once the flag is set, not only on the load that set it.
		if(PlayerPrefs.GetInt("LeageStarted") == 1)
		{
			LeagueStarted();
		}
		GetComponent<LeagueScript>().StartLeagueScript();

		GetComponent<LeagueScript>().Fight();
	}

	public void LeagueStarted()
	{
		PlayerBorder.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.0f,0.0f);
		Player1GO.transform.position = new Vector3(5.0f,-3.39f, -0.5f);

		GetComponent<ShowGameObject>().Show();
		PlayerPrefs.SetInt("LeageStarted",1);
	}

	public void LeagueStartedFirstTime()
	{
		PlayerBorder.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.0f,0.0f);
		Player1GO.transform.position = new Vector3(5.0f,-3.39f, -0.5f);

		GetComponent<ShowGameObject>().Show();
		PlayerPrefs.SetInt("LeageStarted",1);
		PlayerPrefs.SetInt("LeagueGameStarted" ,1);
		// Reloading the current scene runs Awake again. That run finds "LeageStarted" at 1 and
		// restores the started layout and the saved fighter.
		Application.LoadLevel(Application.loadedLevelName);
	}

	public void SwipeLeft()
	{
		SwipeInt-=1;
		// Wraps to the top allowed index. With Count 5, moving left from 0 gives 4 normally, or 5
		// (own character) when NoMyCharacterInt is 0.
		if(SwipeInt<0)
		{
			SwipeInt = AvaibleCharacters.Count - NoMyCharacterInt;
		}

		if(SwipeInt !=AvaibleCharacters.Count)
		{
			AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true,false);
			StoreCharactersFunc();
			PlayerPrefs.SetInt("LeaguePlayer",SwipeInt);
			PlayerPrefs.SetString("LeaguePlayerName",AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().Surname+AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().Name);
			GetComponent<LeagueScript>().LeagueFighter = AvaibleCharacters[SwipeInt];
			// The playoffs key is 0 for a listed fighter and 1000 for the own character, matching
			// "LeaguePlayer".
			PlayerPrefs.SetInt("PLAYOFFSPLAYER",0);
		}
		else
		{
			PlayerPrefs.SetInt("PLAYOFFSPLAYER",1000);
			PlayerPrefs.SetInt("LeaguePlayer",1000);
			MyCharacterFunc();
		}
	}

	public void SwipeRight()
	{
		SwipeInt+=1;
		// With Count 5 and NoMyCharacterInt 1, moving right from 4 gives 5, which exceeds 4 and
		// wraps to 0. When NoMyCharacterInt is 0, 5 is allowed and selects the own character.
		if(SwipeInt>AvaibleCharacters.Count - NoMyCharacterInt)
		{
			SwipeInt = 0;
		}

		if(SwipeInt !=AvaibleCharacters.Count)
		{
			AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true,false);
			StoreCharactersFunc();
			PlayerPrefs.SetInt("LeaguePlayer",SwipeInt);


			PlayerPrefs.SetString("LeaguePlayerName",AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().Surname+AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().Name);
			GetComponent<LeagueScript>().LeagueFighter = AvaibleCharacters[SwipeInt];
			PlayerPrefs.SetInt("PLAYOFFSPLAYER",0);
		}
		else
		{
			MyCharacterFunc();
			PlayerPrefs.SetInt("LeaguePlayer",1000);
			PlayerPrefs.SetInt("PLAYOFFSPLAYER",1000);

		}
	}

	/// <summary>
	/// Fills the panel from the Player1-prefixed keys as they stand right after StartCareerFight
	/// has run on the chosen fighter.
	/// </summary>
	public void StoreCharactersFunc()
	{
		float Health = PlayerPrefs.GetFloat("Player1Health");
		float Power = PlayerPrefs.GetFloat("Player1Power");
		float Defense = PlayerPrefs.GetFloat("Player1Defense");
		float Stamina = PlayerPrefs.GetFloat("Player1Stamina");
		float Speed = PlayerPrefs.GetFloat("Player1Speed");
		// Shows the five stats summed with no fraction digits. For example, 20 + 20 + 20 + 20 +
		// 20.4 = 100.4 is shown as 100.
		Player1TotalStrengthText.text = (Health+Power+Defense+Stamina+Speed).ToString("0.");
		Debug.Log("SPEEED : " + Speed.ToString());
		Player1CountryTxt.text = PlayerPrefs.GetString("Player1CountryName");
		Player1NameTxt.text = PlayerPrefs.GetString("Player1Name") + " " + PlayerPrefs.GetString("Player1Surname");
		Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString("Player1Age");

		GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(101,true,PlayerPrefs.GetString("Player1Name"));

	}

	/// <summary>
	/// Copies the created character's saved look and stats from the Player-prefixed keys onto
	/// YourFighter. That fighter then becomes LeagueFighter, so league code uses the same object
	/// for both.
	/// </summary>
	public void MyCharacterFunc()
	{
		float Health = PlayerPrefs.GetFloat("PlayerHealth");
		float Power = PlayerPrefs.GetFloat("PlayerPower");
		float Defense = PlayerPrefs.GetFloat("PlayerDefense");
		float Stamina = PlayerPrefs.GetFloat("PlayerStamina");
		float Speed = PlayerPrefs.GetFloat("PlayerSpeed");

		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Health = PlayerPrefs.GetFloat("PlayerHealth");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Power = PlayerPrefs.GetFloat("PlayerPower");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Defense = PlayerPrefs.GetFloat("PlayerDefense");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Stamina = PlayerPrefs.GetFloat("PlayerStamina");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Speed = PlayerPrefs.GetFloat("PlayerSpeed");

		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().CountryName = PlayerPrefs.GetString("CountryName");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Age = PlayerPrefs.GetString("PlayerAge");

		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().ClothName = PlayerPrefs.GetString("PlayerCloth");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().SkinName = PlayerPrefs.GetString("PlayerSkin");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Height = PlayerPrefs.GetFloat("PlayerHeight");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Fat = PlayerPrefs.GetFloat("PlayerFat");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Muscle = PlayerPrefs.GetFloat("PlayerMuscle");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Slim = PlayerPrefs.GetFloat("PlayerSlim");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().HairInt = PlayerPrefs.GetInt("PlayerHair");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().HairColorString = PlayerPrefs.GetString("PlayerHairColor");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().BeardInt = PlayerPrefs.GetInt("PlayerBeardColor");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().MeshInt = PlayerPrefs.GetInt("PlayerMeshInt");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Name = PlayerPrefs.GetString("PlayerName");
		GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Surname = PlayerPrefs.GetString("PlayerSurName");

		GetComponent<LeagueScript>().LeagueFighter = GetComponent<LeagueScript>().YourFighter;

		Player1TotalStrengthText.text = (Health+Power+Defense+Stamina+Speed).ToString("0.");
		Debug.Log("SPEEED : " + Speed.ToString());
		Player1CountryTxt.text = PlayerPrefs.GetString("CountryName");
		Player1NameTxt.text = PlayerPrefs.GetString("PlayerName") + " " + PlayerPrefs.GetString("PlayerSurName");
		Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString("PlayerAge");


		// Listed fighters are built with 101 and the own character with 99, each with the name
		// that matches its panel.
		GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(99,true,PlayerPrefs.GetString("PlayerName"));

	}
}
