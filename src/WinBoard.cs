/*
 * Builds the post-fight result board and awards points. Start reads from WinScript whether player
 * 1 was knocked out. Then, by the LastScene number stored in PlayerPrefs, it sets the WINNER or
 * LOSER label, the base point totals, and mode progress such as tournament stage, play-off result,
 * career stage, skill points, training and league tables. It then starts ShowWinBoard, which saves
 * the earned points at once and reveals the punch, kick and strike statistics and the displayed
 * total in steps 0.65 seconds apart, playing the cash sound at each step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WinBoard : MonoBehaviour {

	public GameObject Player1;
	public GameObject Player2;

	public GameObject GameLogicGO;

	public AudioClip CashSound;
	
	public Text VictoryLooseText;
	
	public Text NamePlayer1;
	public Text NamePlayer2;
	
	public Text TotalPunchesPlayer1;
	public Text TotalPunchesPlayer2;
	public Text TotalPunchesStartedPlayer1;
	public Text TotalPunchesStartedPlayer2;
	public Text PunchPercentagePlayer1;
	public Text PunchPercentagePlayer2;
	
	public Text TotalKicksPlayer1;
	public Text TotalKicksPlayer2;
	public Text TotalKicksStartedPlayer1;
	public Text TotalKicksStartedPlayer2;
	public Text KicksPercentagePlayer1;
	public Text KicksPercentagePlayer2;
	
	
	public Text TotalStrikesPlayer1;
	public Text TotalStrikesPlayer2;
	public Text TotalStrikesStartedPlayer1;
	public Text TotalStrikesStartedPlayer2;
	public Text TotalStrikesPercentagePlayer1;
	public Text TotalStrikesPercentagePlayer2;
	
	public Text TotalPointsText;
	/// <summary>
	/// Both totals start from the same base that Start sets for the scene and outcome; a LastScene
	/// without a block here leaves the base at zero.
	/// </summary>
	private float TotalPointsF;
	private float SavedPointsF;

    /// <summary>
    /// Public and false by default. While it stays false, every league result counts as a KO,
    /// giving the credited fighter one KO and 3 league points instead of 2.
    /// </summary>
    public bool WinningByPointsBool;

	/// <summary>
	/// Sets the clip and plays it on each call, so a new call restarts the sound even if the
	/// previous one is still playing.
	/// </summary>
	public void CashSoundFunc()
	{
	   gameObject.GetComponent<AudioSource>().clip = CashSound;
	   gameObject.GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Every LastScene check here is an independent if, so several blocks can run for one scene,
	/// and a later block overwrites point values set by an earlier one.
	/// </summary>
	void Start () {
		CashSoundFunc();
		// True is read as player 1 having been knocked out, which selects the loss branch.
		bool LooserBool = GameLogicGO.GetComponent<WinScript>().Player1KOs;
		
		if(LooserBool == true)
		{
			VictoryLooseText.text = "LOSER";
			
			int LastScene = PlayerPrefs.GetInt("LastScene");
			
			if(LastScene == 1)
			{
				VictoryLooseText.text = "LOSER";
				
				TotalPointsF = 50;
				SavedPointsF = 50;
			}
			
			if(LastScene == 2)
			{
				VictoryLooseText.text = "LOSER";
				
				TotalPointsF = 125;
				SavedPointsF = 125;
			}
			
			// For scene 10 this sets 150, but the career block below runs afterwards and sets 50,
			// so a career loss starts from a base of 50.
			if(LastScene == 10)
			{
				VictoryLooseText.text = "LOSER";
				
				TotalPointsF = 150;
				SavedPointsF = 150;
			}
			
			// A tournament loss still advances TournamentStage by one, and WinTournament is set to
			// 0 to record the loss.
			if(LastScene == 2)
			{
			     int TourStage = PlayerPrefs.GetInt("TournamentStage");	
				TourStage = TourStage + 1;
				PlayerPrefs.SetInt("WinTournament",0);	
				PlayerPrefs.SetInt("TournamentStage",TourStage);
			}				
			// On a play-off loss the base is 125 and WinPlayOFFS is set to 0; PlayOFFStage is
			// advanced later in the shared tail.
			if(LastScene == 16)
			{
				VictoryLooseText.text = "LOSER";
				
				TotalPointsF = 125;
				SavedPointsF = 125;
				PlayerPrefs.SetInt("WinPlayOFFS",0);
			}
			
			if(LastScene == 10) //Career = 10
			{
				VictoryLooseText.text = "LOSER";
				
				TotalPointsF = 50;
				SavedPointsF = 50;
				
				// On a loss the incremented stage is never written back, and CareerStage stays
				// unchanged. WinCareer is cleared, and Training goes up by 2 as for any loss.
				int CarrerStage = PlayerPrefs.GetInt("CareerStage");
				
				if(CarrerStage == PlayerPrefs.GetInt("CareerStageFighter"))
				{
				     CarrerStage = CarrerStage + 1;
					 PlayerPrefs.SetInt("WinCareer", 0);
					 int Training = PlayerPrefs.GetInt("Training");
				
				     Training = Training + 2;
				     PlayerPrefs.SetInt("Training", Training);
				}
				else
				{
					 int Training = PlayerPrefs.GetInt("Training");
				
				     Training = Training + 2;
				     PlayerPrefs.SetInt("Training", Training);
				}
				
			}
			// On a league loss the enemy is credited with the win, the points and possibly a KO,
			// and the player's fighter with the loss. Both prefabs are loaded from Resources under
			// Fighters/Legendary.
			if(LastScene == 15) //Legendary Leauge Fight
			{
				Debug.Log("LOOOOSE LEAGUE FIGHT!!!");
				
				string ENEMY = PlayerPrefs.GetString("LeagueEnemy");
				
				// A LeaguePlayer value of 1000 selects the YourFighter prefab; any other value
				// loads the prefab named by Player1Surname.
				GameObject Player = Resources.Load("Fighters/Legendary/" + (PlayerPrefs.GetInt("LeaguePlayer") == 1000 ? "YourFighter" : PlayerPrefs.GetString("Player1Surname")), typeof(GameObject)) as GameObject;
				GameObject Enemy = Resources.Load("Fighters/Legendary/" + ENEMY, typeof(GameObject)) as GameObject;
				
				// Stats are keyed as League + the prefab's CareerFighter Surname + Wins, KOs,
				// Points or Looses. The key uses that component field, not the LeagueEnemy string
				// used to load the prefab.
				int LeagueWins = PlayerPrefs.GetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Wins");
				
                LeagueWins = LeagueWins + 1;
				PlayerPrefs.SetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Wins", LeagueWins);
				
				
				int LeagueKO = PlayerPrefs.GetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "KOs");
                int LeaguePoints = PlayerPrefs.GetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Points");
				// Worked example: the enemy's points go from 10 to 12 on a points win, or to 13
				// with one more KO when WinningByPointsBool is false.
				LeaguePoints = LeaguePoints + 2;

               if(WinningByPointsBool == false){
				LeagueKO = LeagueKO + 1;
				LeaguePoints = LeaguePoints + 1;}
				
				PlayerPrefs.SetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "KOs", LeagueKO);
				PlayerPrefs.SetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Points", LeaguePoints);
				
				
				int LeagueLooses = PlayerPrefs.GetInt("League" + Player.GetComponent<CareerFighter>().Surname + "Looses");
                
                LeagueLooses = LeagueLooses + 1;
				PlayerPrefs.SetInt("League" + Player.GetComponent<CareerFighter>().Surname + "Looses", LeagueLooses);
				
				
			}
		}
		else
		{
			// Win bases: scene 1 gives 100, scene 2 gives 250, scene 10 gives 500, scene 15 gives
			// 100 and scene 16 gives 250.
			if(PlayerPrefs.GetInt("LastScene") == 1)
			{
				VictoryLooseText.text = "WINNER";
				
				TotalPointsF = 100;
				SavedPointsF = 100;
			}
			
			if(PlayerPrefs.GetInt("LastScene") == 2)
			{
				VictoryLooseText.text = "WINNER";
				
				TotalPointsF = 250;
				SavedPointsF = 250;
			}
			
			if(PlayerPrefs.GetInt("LastScene") == 10)
			{
				VictoryLooseText.text = "WINNER";
				
				TotalPointsF = 500;
				SavedPointsF = 500;
			}
			
			// A tournament win advances TournamentStage the same way a loss does; only
			// WinTournament differs, set to 1.
			if(PlayerPrefs.GetInt("LastScene") == 2)
			{
			     int TourStage = PlayerPrefs.GetInt("TournamentStage");	
				TourStage = TourStage + 1;
				PlayerPrefs.SetInt("WinTournament",1);	
				PlayerPrefs.SetInt("TournamentStage",TourStage);
			}	
			
			if(PlayerPrefs.GetInt("LastScene") == 15) //Legendary League Fight
			{
				Debug.Log("WIIIIN LEAGUE FIGHT!!!");
				VictoryLooseText.text = "WINNER";
				TotalPointsF = 100;
				SavedPointsF = 100;
				
				
				string ENEMY = PlayerPrefs.GetString("LeagueEnemy");
				
				Debug.Log("ENEMY STRING : " + ENEMY);
				
				GameObject Player = Resources.Load("Fighters/Legendary/" + (PlayerPrefs.GetInt("LeaguePlayer") == 1000 ? "YourFighter" : PlayerPrefs.GetString("Player1Surname")), typeof(GameObject)) as GameObject;
				Debug.Log("LeagueFighter : " + Player.GetComponent<CareerFighter>().Surname);
				GameObject Enemy = Resources.Load("Fighters/Legendary/" + ENEMY, typeof(GameObject)) as GameObject;
				
				Debug.Log("YourEnemy : " + Enemy.GetComponent<CareerFighter>().Surname);
				
				// This mirrors the loss branch with the roles swapped: the player's fighter gets
				// the win, the points and possibly a KO, and the enemy gets the loss.
				int LeagueWins = PlayerPrefs.GetInt("League" + Player.GetComponent<CareerFighter>().Surname + "Wins");
                LeagueWins = LeagueWins + 1;
				PlayerPrefs.SetInt("League" + Player.GetComponent<CareerFighter>().Surname + "Wins", LeagueWins);
				
				
				int LeagueKO = PlayerPrefs.GetInt("League" + Player.GetComponent<CareerFighter>().Surname + "KOs");
                int LeaguePoints = PlayerPrefs.GetInt("League" + Player.GetComponent<CareerFighter>().Surname + "Points");
				LeaguePoints = LeaguePoints + 2;

               if(WinningByPointsBool == false){
				LeagueKO = LeagueKO + 1;
				LeaguePoints = LeaguePoints + 1;}
				
				PlayerPrefs.SetInt("League" + Player.GetComponent<CareerFighter>().Surname + "KOs", LeagueKO);
				PlayerPrefs.SetInt("League" + Player.GetComponent<CareerFighter>().Surname + "Points", LeaguePoints);
				
				
				int LeagueLooses = PlayerPrefs.GetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Looses");
                
                LeagueLooses = LeagueLooses + 1;
				PlayerPrefs.SetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Looses", LeagueLooses);
				
				
			}
			
			if(PlayerPrefs.GetInt("LastScene") == 16)
			{
				VictoryLooseText.text = "WINNER";
				
				TotalPointsF = 250;
				SavedPointsF = 250;
				PlayerPrefs.SetInt("WinPlayOFFS",1);
			}
			
			if(PlayerPrefs.GetInt("LastScene") == 10)
			{
				// This check sees the stage before the increment below, so a win while CareerStage
				// is 69 sets Champion.
				if(PlayerPrefs.GetInt("CareerStage") == 69)
				{
					PlayerPrefs.SetInt("Champion", 1);
				}
				
				// CareerGames counts career wins. From 101 on the new value is not saved, so the
				// stored count stays at 100.
				int CarrerGameCounter = PlayerPrefs.GetInt("CareerGames");
				
				CarrerGameCounter++;
				
				if(CarrerGameCounter < 101)
				{
				 PlayerPrefs.SetInt("CareerGames", CarrerGameCounter);
				
				// Every tenth win sets SkillPoints to the number of tens, so the 30th win sets it
				// to 3. The value is overwritten, not added to any existing skill points.
				if(CarrerGameCounter == 10)
				{
				 PlayerPrefs.SetInt("SkillPoints", 1);	
				}
				if(CarrerGameCounter == 20)
				{
				 PlayerPrefs.SetInt("SkillPoints", 2);	
				}
				if(CarrerGameCounter == 30)
				{
				 PlayerPrefs.SetInt("SkillPoints", 3);	
				}
				if(CarrerGameCounter == 40)
				{
				 PlayerPrefs.SetInt("SkillPoints", 4);	
				}
				if(CarrerGameCounter == 50)
				{
				 PlayerPrefs.SetInt("SkillPoints", 5);	
				}
				if(CarrerGameCounter == 60)
				{
				 PlayerPrefs.SetInt("SkillPoints", 6);	
				}
				if(CarrerGameCounter == 70)
				{
				 PlayerPrefs.SetInt("SkillPoints", 7);	
				}
				if(CarrerGameCounter == 80)
				{
				 PlayerPrefs.SetInt("SkillPoints", 8);	
				}
				if(CarrerGameCounter == 90)
				{
				 PlayerPrefs.SetInt("SkillPoints", 9);	
				}
				if(CarrerGameCounter == 100)
				{
				 PlayerPrefs.SetInt("SkillPoints", 10);	
				}
				
				}
				int CarrerStage = PlayerPrefs.GetInt("CareerStage");
				// Only a win against the fighter for the current stage advances the stage and
				// gives 10 training. The stage is saved only while below 140, so going from 139 to
				// 140 is not stored.
				if(CarrerStage == PlayerPrefs.GetInt("CareerStageFighter"))
				{
					 CarrerStage = CarrerStage + 1;
					 PlayerPrefs.SetInt("WinCareer", 1);
					if(CarrerStage < 140)
					{
					 PlayerPrefs.SetInt("CareerStage", CarrerStage);
					}
					 int Training = PlayerPrefs.GetInt("Training");
				
				     Training = Training + 10;
				     PlayerPrefs.SetInt("Training", Training);
				}
				else
				{
					 // Any other career win gives 2 training, the same as a career loss.
					 int Training = PlayerPrefs.GetInt("Training");
				
				     Training = Training + 2;
				     PlayerPrefs.SetInt("Training", Training);
				}
				
			}
			
		}
		
		// After a league or play-off fight its round advances.
		if(PlayerPrefs.GetInt("LastScene") == 15) { PlayerPrefs.SetInt("GameDays", PlayerPrefs.GetInt("GameDays") + 1); PlayerPrefs.SetInt("LeagueGameStarted", 1); }
		// PlayOFFStage advances after every play-off fight, whether won or lost.
		if(PlayerPrefs.GetInt("LastScene") == 16) PlayerPrefs.SetInt("PlayOFFStage", PlayerPrefs.GetInt("PlayOFFStage") + 1);
		// The board coroutine starts only after all PlayerPrefs updates above and uses the base
		// totals they set.
		StartCoroutine(ShowWinBoard());
		
	}
	
	/// <summary>
	/// SavedPointsF is saved to PlayerPoints at once. TotalPointsF is built step by step and only
	/// displayed, so the two totals can differ.
	/// </summary>
	IEnumerator ShowWinBoard() {
		
		
		// Saved points are base + 2 per kick + 2 per punch of player 1 + the remaining-health
		// share times 500 in scenes 1 and 10, or 250 elsewhere. Example: a scene-1 win with 5
		// kicks, 10 punches and full health saves 100 + 10 + 20 + 500 = 630.
		if(PlayerPrefs.GetInt("LastScene") == 1)
		{
			SavedPointsF = SavedPointsF + ((Player1.GetComponent<InputScript>().TotalKicks) * 2);
			SavedPointsF = SavedPointsF + ((Player1.GetComponent<InputScript>().TotalPunches) * 2);
		    SavedPointsF = SavedPointsF + ((Player1.GetComponent<HealthScript>().life / Player1.GetComponent<HealthScript>().StartLife) * 500);
		}
		else if(PlayerPrefs.GetInt("LastScene") == 10)
		{
			SavedPointsF = SavedPointsF + ((Player1.GetComponent<InputScript>().TotalKicks) * 2);
			SavedPointsF = SavedPointsF + ((Player1.GetComponent<InputScript>().TotalPunches) * 2);
		    SavedPointsF = SavedPointsF + ((Player1.GetComponent<HealthScript>().life / Player1.GetComponent<HealthScript>().StartLife) * 500);
		}
		else
		{
			SavedPointsF = SavedPointsF + ((Player1.GetComponent<InputScript>().TotalKicks) * 2);
			SavedPointsF = SavedPointsF + ((Player1.GetComponent<InputScript>().TotalPunches) * 2);
		    SavedPointsF = SavedPointsF + ((Player1.GetComponent<HealthScript>().life / Player1.GetComponent<HealthScript>().StartLife) * 250);
		}
		// PlayerPoints is written before the first wait, so leaving the scene during the reveal
		// does not lose the reward.
		float CurPlayerPoints = PlayerPrefs.GetFloat("PlayerPoints");
		PlayerPrefs.SetFloat("PlayerPoints", (CurPlayerPoints + SavedPointsF));
		
		yield return new WaitForSeconds(0.65f);
		CashSoundFunc();
		
		
		
		
		// First display step: 2 points per kick and 2 per punch of player 1, in every scene.
		if(PlayerPrefs.GetInt("LastScene") == 1)
		{
			TotalPointsF = TotalPointsF + ((Player1.GetComponent<InputScript>().TotalKicks) * 2);
			TotalPointsF = TotalPointsF + ((Player1.GetComponent<InputScript>().TotalPunches) * 2);
		}
		else
		{
			TotalPointsF = TotalPointsF + ((Player1.GetComponent<InputScript>().TotalKicks) * 2);
			TotalPointsF = TotalPointsF + ((Player1.GetComponent<InputScript>().TotalPunches) * 2);
		}
		
		
		
		int Player1TotalPunches = Player1.GetComponent<InputScript>().TotalPunches;
		int Player2TotalPunches = Player2.GetComponent<InputScript>().TotalPunches;
		Player2TotalPunches = Player2TotalPunches - Random.Range(0,1);
		
		
		
		int Player1TotalPunchesStarted = Player1.GetComponent<InputScript>().TotalPunchesStarted;
		int Player2TotalPunchesStarted = Player2.GetComponent<InputScript>().TotalPunchesStarted;
		
		// Player 2's landed punches are kept between 0 and the started count, so the share stays
		// within 0 to 100 %.
		if(Player2TotalPunches > Player2TotalPunchesStarted)
		{
			Player2TotalPunches = Player2TotalPunchesStarted;
		}
		if(Player2TotalPunches <= 0)
		{
			Player2TotalPunches = 0;
		}
		
		// A zero count leaves the label's existing text unchanged instead of writing 0.
		if(Player1TotalPunches != 0)
		{
			TotalPunchesPlayer1.text = Player1TotalPunches.ToString();
		}
		if(Player2TotalPunches != 0)
		{
			TotalPunchesPlayer2.text = Player2TotalPunches.ToString();
		}
		
		if(Player1TotalPunchesStarted != 0)
		{
			TotalPunchesStartedPlayer1.text = Player1TotalPunchesStarted.ToString();
		}
		if(Player2TotalPunchesStarted != 0)
		{
			TotalPunchesStartedPlayer2.text = Player2TotalPunchesStarted.ToString();
		}
		
		// With zero started punches the label shows 0 %.
		float punchSharePlayer1 = Player1TotalPunchesStarted == 0 ? 0 : (float)Player1TotalPunches / (float)Player1TotalPunchesStarted * 100f;
        // The "0." format rounds to a whole number; 7 of 9 punches is 77.78 and shows as 78 %.
        PunchPercentagePlayer1.text = punchSharePlayer1.ToString("0.") + " %";
		
		float punchSharePlayer2 = Player2TotalPunchesStarted == 0 ? 0 : (float)Player2TotalPunches / (float)Player2TotalPunchesStarted * 100f;
		PunchPercentagePlayer2.text = punchSharePlayer2.ToString("0.") + " %";
		// ENDE PUNCHES
		yield return new WaitForSeconds(0.65f);
		CashSoundFunc();
		
		//kicks
		
		if(PlayerPrefs.GetInt("LastScene") == 1)
		{
			// Second display step: player 2's blocks add 2 points each in scene 1 and 1 point each
			// elsewhere.
			TotalPointsF = TotalPointsF + ((Player2.GetComponent<InputScript>().TotalBlocks) * 2);
		}
		else
		{
			TotalPointsF = TotalPointsF + ((Player2.GetComponent<InputScript>().TotalBlocks));
		}
		
		int Player1TotalKicks = Player1.GetComponent<InputScript>().TotalKicks;
		int Player2TotalKicks = Player2.GetComponent<InputScript>().TotalKicks;
		Player2TotalKicks = Player2TotalKicks - Random.Range(0,1);
		
		int Player1TotalKicksStarted = Player1.GetComponent<InputScript>().TotalKicksStarted;
		int Player2TotalKicksStarted = Player2.GetComponent<InputScript>().TotalKicksStarted;
		
		if(Player2TotalKicks > Player2TotalKicksStarted)
		{
			Player2TotalKicks = Player2TotalKicksStarted;
		}
		if(Player2TotalKicks <= 0)
		{
			Player2TotalKicks = 0;
		}
		
		// Unlike punches, player 1's kicks are clamped too, and the kick labels are always
		// written, zeros included.
		if(Player1TotalKicks > Player1TotalKicksStarted)
		{
			Player1TotalKicks = Player1TotalKicksStarted;
		}
		if(Player1TotalKicks <= 0)
		{
			Player1TotalKicks = 0;
		}
		
		TotalKicksPlayer1.text = Player1TotalKicks.ToString();
		TotalKicksPlayer2.text = Player2TotalKicks.ToString();
		
		TotalKicksStartedPlayer1.text = Player1TotalKicksStarted.ToString();
		TotalKicksStartedPlayer2.text = Player2TotalKicksStarted.ToString();
		
		float kickSharePlayer1 = Player1TotalKicksStarted == 0 ? 0 : (float)Player1TotalKicks / (float)Player1TotalKicksStarted * 100f;
		KicksPercentagePlayer1.text = kickSharePlayer1.ToString("0.") + " %";
		
		float kickSharePlayer2 = Player2TotalKicksStarted == 0 ? 0 : (float)Player2TotalKicks / (float)Player2TotalKicksStarted * 100f;
		KicksPercentagePlayer2.text = kickSharePlayer2.ToString("0.") + " %";
		
		yield return new WaitForSeconds(0.65f); 
		
		
		// Strike totals reuse the clamped punch and kick counts from above.
		TotalStrikesPlayer1.text = (Player1TotalKicks + Player1TotalPunches).ToString();
		TotalStrikesPlayer2.text = (Player2TotalKicks + Player2TotalPunches).ToString();
		
		TotalStrikesStartedPlayer1.text = (Player1TotalKicksStarted + Player1TotalPunchesStarted).ToString("0.");
		TotalStrikesStartedPlayer2.text = (Player2TotalKicksStarted + Player2TotalPunchesStarted).ToString("0.");
		
		// Zero started strikes gives 0 %. With 3 of 4 kicks and 5 of 6 punches, 8 of 10 strikes
		// land and the label shows 80 %.
		float strikeSharePlayer1 = Player1TotalKicksStarted + Player1TotalPunchesStarted == 0 ? 0 : ((float)Player1TotalKicks + (float)Player1TotalPunches) / ((float)Player1TotalKicksStarted + (float)Player1TotalPunchesStarted) * 100f;
		float strikeSharePlayer2 = Player2TotalKicksStarted + Player2TotalPunchesStarted == 0 ? 0 : ((float)Player2TotalKicks + (float)Player2TotalPunches) / ((float)Player2TotalKicksStarted + (float)Player2TotalPunchesStarted) * 100f;
		
		TotalStrikesPercentagePlayer1.text = strikeSharePlayer1.ToString("0.") + " %";
		TotalStrikesPercentagePlayer2.text = strikeSharePlayer2.ToString("0.") + " %";
		
		CashSoundFunc();
		
		
		
		// Third display step: the health share adds 50 in scene 1 and 250 elsewhere, unlike the
		// 500 used for the saved total in scenes 1 and 10.
		if(PlayerPrefs.GetInt("LastScene") == 1)
		{
			TotalPointsF = TotalPointsF + ((Player1.GetComponent<HealthScript>().life / Player1.GetComponent<HealthScript>().StartLife) * 50);
		}
		else
		{
			TotalPointsF = TotalPointsF + ((Player1.GetComponent<HealthScript>().life / Player1.GetComponent<HealthScript>().StartLife) * 250);
		}
		
		// The WINNER or LOSER label appears only now, after all statistics are shown.
		VictoryLooseText.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(0.65f); 
		CashSoundFunc();
		
		// The displayed total appears last. For the scene-1 example above with 4 blocks it shows
		// 100 + 10 + 20 + 8 + 50 = 188, while 630 were saved.
		TotalPointsText.text = TotalPointsF.ToString("0.");
		
		
	}
}
