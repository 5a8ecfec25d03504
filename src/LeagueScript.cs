/*
 * Runs a league table of computer fighters plus the player's own fighter. Each fighter's wins,
 * losses, KOs and points are kept in PlayerPrefs under keys built from "League", the fighter's
 * surname and the stat name. StartNewLeague zeroes those counters. StartLeagueScript then ranks
 * the table, shows the player's next opponent, simulates the day's other pairings and ranks again.
 * Once the day count reaches 15, it pays gold by final place. The rotation lists and cursor fields
 * are scratch state that ShowNextFights and FightSim fill and reset within each call.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class LeagueScript : MonoBehaviour
{
	/// <summary>
	/// Table cells by row. The ranking methods write them from row 15 down to row 0 in ascending
	/// order of points, so with 16 rows the top scorer ends up in row 0.
	/// </summary>
	public Text[] PlayerNames;
	public Text[] Wins;
	public Text[] Looses;
	public Text[] KOs ;
	public Text[] Points;
	public GameObject ReservePlayer;
	public GameObject YourFighter;
	public GameObject LeagueFighter;
	public Text LeagueStageText;

	int MatchesPlayed;
	public int Gamedays2;
	public GameObject EndOfLeagueWinBorderGO;
	public GameObject EndOfLeagueLooseBorderGO;
	public Text GoldText;
	public Text LeagueEndText; 
	/// <summary>
	/// Hidden and shown respectively in StartLeagueScript once LeagueCompleted is 1.
	/// </summary>
	public GameObject[] HideLeagueElementsGO; 
	public GameObject[] ShowLeagueTournamentGO; 
	public GameObject BGGO;
	public Material LeagueMaterial;

	public int YourLeaguePlace;



	/// <summary>
	/// The ranking methods move LeagueFighter to the last slot. The rotation only reads indices 0
	/// to 14, so with 16 entries the player's fighter stays fixed while the others rotate against
	/// it.
	/// </summary>
	public List<GameObject> LeaguePlayers = new List<GameObject>();
	public List<GameObject> RotateLeaguePlayer = new List<GameObject>();


	/// <summary>
	/// Counts how often LeagueFighter was found and removed during a reorder. Zero means it was
	/// absent, and the last entry is dropped instead to keep the list length. It is reset to zero
	/// at the end of each reordering method.
	/// </summary>
	int NoFighterFound;



	public List<int> PointsInt =  new List<int>();






	/// <summary>
	/// Row cursor for writing the sorted table. Each ranking method sets it to 15 and counts it
	/// down once per sorted entry.
	/// </summary>
	int z = 16;



	/// <summary>
	/// Top-eight fighters in the order GetCalcuations meets them, from eighth place up to the
	/// leader.
	/// </summary>
	public List<GameObject> PositionOfPlayerGO = new List<GameObject>();




	/// <summary>
	/// The same fighters reversed, so index 0 is the leader and index i holds place i + 1.
	/// </summary>
	public List<GameObject> RealPositionOfPlayerGO = new List<GameObject>();


	int Pairs;

	bool DoOnce;

	int firstPlayer;
	int secoondPlayer;

	public List<int> PosInt = new List<int>();

	public List<GameObject> SortRotateLeaguePlayer = new List<GameObject>();

	int StagerOver;

	/// <summary>
	/// Surnames of the current pairing, used only in debug log lines.
	/// </summary>
	string Player1; 
	string Player2; 
	/// <summary>
	/// Rotation cursors. Both rotation methods rely on insertInt starting at 0 and reset all three
	/// at the end of each call.
	/// </summary>
	bool DOITONCE;
	int insertInt;
	int wrappedInsertInt;


	public Text Player1Text;
	public Text Player2Text;

	public Image Player1Flag; 
	public Image Player2Flag; 

	/// <summary>
	/// Opponent of the player's fighter for the current day. ShowNextFights sets it and StartFight
	/// reads it.
	/// </summary>
	public GameObject NextFighter;


	public void StartLeagueScript ()
	{

		// While the league is running, the round count is shown and the background switches to
		// LeagueMaterial. In both cases the current day is read from GameDays.
		if (PlayerPrefs.GetInt ("LeagueCompleted") == 0) 
		{

				Gamedays2 = PlayerPrefs.GetInt ("GameDays");
			Debug.Log ("GAME DAYS: " + Gamedays2 .ToString() );
			Debug.Log ("MatchesPlayed: " + MatchesPlayed .ToString() );



			LeagueStageText.text = "League Rounds: " + Gamedays2 .ToString ();

			BGGO.GetComponent<MeshRenderer>().material = LeagueMaterial;

		} else 
		{
				Gamedays2 = PlayerPrefs.GetInt ("GameDays");
				Debug.Log ("GAME DAYS: " + Gamedays2 .ToString() );
		}
		// Order matters here. GetCalcuations first moves LeagueFighter to the end of
		// LeaguePlayers, which the rotation in ShowNextFights and FightSim relies on. The second
		// GetCalcuations shows the simulated results and refreshes YourLeaguePlace for the payout
		// below.
		GetCalcuations ();
		ShowNextFights ();




		FightSim ();
		GetCalcuations ();


		// The payout runs only on day 15, with LeagueGameStarted still 1 and the league not yet
		// completed. FightSim neither simulates nor clears that flag on day 15.
		if (Gamedays2 == 15 &&  PlayerPrefs.GetInt ("LeagueGameStarted") == 1  && PlayerPrefs.GetInt ("LeagueCompleted") == 0 ) {





		


			// Places 1 to 8 add 1000, 800, 600, 500, 400, 300, 200 or 100 gold to the stored Gold
			// total and set LeagueCompleted to 1. Only one of these separate ifs can match a given
			// place.
			if (YourLeaguePlace ==	1)
			{
				GoldText.text = "1000 GOLD";
				int CoinsInt = PlayerPrefs.GetInt ("Gold");

				CoinsInt = CoinsInt + 1000;

				PlayerPrefs.SetInt ("Gold", CoinsInt);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt ("LeagueCompleted", 1);

			} if (YourLeaguePlace ==	2)
			{
				GoldText.text = "800 GOLD";
				int CoinsInt = PlayerPrefs.GetInt ("Gold");

				CoinsInt = CoinsInt + 800;

				PlayerPrefs.SetInt ("Gold", CoinsInt);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt ("LeagueCompleted", 1);

			} if (YourLeaguePlace ==	3)
			{
				GoldText.text = "600 GOLD";
				int CoinsInt = PlayerPrefs.GetInt ("Gold");

				CoinsInt = CoinsInt + 600;

				PlayerPrefs.SetInt ("Gold", CoinsInt);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt ("LeagueCompleted", 1);

			} if (YourLeaguePlace ==	4)
			{
				GoldText.text = "500 GOLD";
				int CoinsInt = PlayerPrefs.GetInt ("Gold");

				CoinsInt = CoinsInt + 500;

				PlayerPrefs.SetInt ("Gold", CoinsInt);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt ("LeagueCompleted", 1);

			} if (YourLeaguePlace ==	5)
			{
				GoldText.text = "400 GOLD";
				int CoinsInt = PlayerPrefs.GetInt ("Gold");

				CoinsInt = CoinsInt + 400;

				PlayerPrefs.SetInt ("Gold", CoinsInt);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt ("LeagueCompleted", 1);

			} if (YourLeaguePlace ==	6)
			{
				GoldText.text = "300 GOLD";
				int CoinsInt = PlayerPrefs.GetInt ("Gold");

				CoinsInt = CoinsInt + 300;

				PlayerPrefs.SetInt ("Gold", CoinsInt);
				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt ("LeagueCompleted", 1);

			} if (YourLeaguePlace ==	7)
			{
				GoldText.text = "200 GOLD";
				int CoinsInt = PlayerPrefs.GetInt ("Gold");

				CoinsInt = CoinsInt + 200;

				PlayerPrefs.SetInt ("Gold", CoinsInt);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt ("LeagueCompleted", 1);

			} if (YourLeaguePlace ==	8)
			{
				GoldText.text = "100 GOLD";
				int CoinsInt = PlayerPrefs.GetInt ("Gold");

				CoinsInt = CoinsInt + 100;

				PlayerPrefs.SetInt ("Gold", CoinsInt);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt ("LeagueCompleted", 1);

			}  if (YourLeaguePlace == 0 || YourLeaguePlace > 8) 
			{
				// Place 0, or any place above 8, pays 20 gold, keeps LeagueCompleted at 0 and
				// shows the losing border. Places 1 to 8 reach the else and get the winning
				// border. GetCalcuations only ever writes 1 to 8 and otherwise leaves the field
				// unchanged.
				GoldText.text = "20 GOLD";
				int CoinsInt = PlayerPrefs.GetInt ("Gold");

				CoinsInt = CoinsInt + 20;

				PlayerPrefs.SetInt ("Gold", CoinsInt);

				PlayerPrefs.SetInt ("LeagueCompleted", 0);
				EndOfLeagueLooseBorderGO.SetActive (true);


			}else
			{
				EndOfLeagueWinBorderGO.SetActive (true);
			}
			// Paid once: the league's last round is not simulated or paid again.
			PlayerPrefs.SetInt ("LeagueGameStarted", 0);

		}

		// A completed league, whether just finished above or finished earlier, swaps the league
		// elements for the tournament elements.
		if (PlayerPrefs.GetInt ("LeagueCompleted") == 1) 
						{
								gameObject.GetComponent<ShowGameObject> ().Show ();
								for (int m = 0; m < HideLeagueElementsGO.Length; m++) 
								{
										HideLeagueElementsGO [m].SetActive (false);
								}

								for (int o = 0; o < ShowLeagueTournamentGO.Length; o++) 
								{
										ShowLeagueTournamentGO [o].SetActive (true);
								}

			                    PlayerPrefs.SetInt ("LeagueCompleted", 1);
								
						}

		if (PlayerPrefs.GetInt ("LeagueCompleted") == 1) 
			{
				// PlayOffs is enabled only when LeagueCompleted is 1.
				GetComponent<PlayOffs> ().enabled = true;			
				
			}


	}




	/// <summary>
	/// Restarts the league. Every fighter's Wins, Looses, KOs and Points are zeroed and its list
	/// index is stored as LeagueStartPos. Keys use the surname alone, so each surname must be
	/// unique or two fighters share counters. GameDays 0 and LeagueGameStarted 1 make the next
	/// StartLeagueScript simulate day 0.
	/// </summary>
	public void StartNewLeague ()
	{


		List<LeagueSorting> Sortlist = new List<LeagueSorting>();

		// Takes LeagueFighter out wherever it sits. If it was missing, the last entry is dropped
		// instead, so after the Add the count is unchanged and LeagueFighter is last. Example: 16
		// entries with LeagueFighter at index 3 leaves it at index 15.
		for (int i = 0; i < LeaguePlayers.Count; i++) 
			{
				
			if (LeaguePlayers [i].gameObject == LeagueFighter) 
				{
				LeaguePlayers.RemoveAt (i);
				NoFighterFound++;

			}
						

		}
		if(NoFighterFound == 0) LeaguePlayers.RemoveAt(LeaguePlayers.Count - 1);
		
		LeaguePlayers.Add (LeagueFighter);




		for (int i = 0; i < LeaguePlayers.Count; i++) 
		{
			

					Sortlist.Add(new LeagueSorting (LeaguePlayers[i].GetComponent<CareerFighter>().Name  + " " + LeaguePlayers[i].GetComponent<CareerFighter>().Surname, 0, 0, 0, 0));

		

					PlayerPrefs.SetInt ("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Wins",  0);
					PlayerPrefs.SetInt ("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Looses",  0);
					PlayerPrefs.SetInt ("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "KOs",  0);
					PlayerPrefs.SetInt ("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Points",  0);
					PlayerPrefs.SetInt ("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "LeagueStartPos",  i);
			





					


			}
		PlayerPrefs.SetInt ("LeagueGameStarted", 1);
		PlayerPrefs.SetInt ("LeageStarted", 0);
		PlayerPrefs.SetInt ("GameDays", 0);

		Sortlist.Clear ();
		NoFighterFound = 0;
		z =16;

	}

	/// <summary>
	/// Fills the table with every fighter at zero, without reading PlayerPrefs, highlights the
	/// player and sets LeagueStage to 0. With all points equal, the row order is whatever List.Sort
	/// produces, not necessarily the order of LeaguePlayers.
	/// </summary>
	public void FirstSimulation ()
	{


		z = 15;



		List<LeagueSorting> Sortlist = new List<LeagueSorting>();

		// Same reorder as in StartNewLeague, putting LeagueFighter last.
		for (int i = 0; i < LeaguePlayers.Count; i++) 
		{

			if (LeaguePlayers [i].gameObject == LeagueFighter) 
			{
				LeaguePlayers.RemoveAt (i);
				NoFighterFound++;

			}


		}
		if(NoFighterFound == 0) LeaguePlayers.RemoveAt(LeaguePlayers.Count - 1);

		LeaguePlayers.Add (LeagueFighter);

		// One fighter is read per table row, so LeaguePlayers needs at least as many entries as
		// PlayerNames has rows.
		for (int i = 0; i < PlayerNames.Length; i++) 
		{
			Sortlist.Add(new LeagueSorting (LeaguePlayers[i].GetComponent<CareerFighter>().Name  + " " + LeaguePlayers[i].GetComponent<CareerFighter>().Surname, 0, 0, 0, 0));

		}




		Sortlist.Sort ();




		foreach(var element in Sortlist){
			
			print(element.name +  " " + element.wins + " " + element.looses + " " + element.kos + " " + element.points);
			
			PlayerNames[z].text = element.name;
			Wins[z].text = element.wins.ToString ();
			Looses[z].text = element.looses.ToString ();
			KOs[z].text = element.kos.ToString ();
			Points[z].text = element.points.ToString ();
			z--;
		}

		// Only rows 0 to LeaguePlayers.Count - 1 are recoloured. The player's row is found by
		// matching its "Name Surname" text.
		for (int i = 0; i < LeaguePlayers.Count; i++)
		{
			PlayerNames [i].color = Color.white;
			Wins [i].color = Color.white;
			Looses [i].color = Color.white;
			Points [i].color = Color.white;
			KOs [i].color = Color.white;


		}



		for (int i = 0; i < LeaguePlayers.Count; i++) 
		{
			if (PlayerNames[i].text == LeagueFighter.GetComponent<CareerFighter>().Name + " " + LeagueFighter.GetComponent<CareerFighter>().Surname) 
			{

				PlayerNames [i].color = Color.yellow;
				Wins [i].color = Color.yellow;
				Looses [i].color = Color.yellow;
				Points [i].color = Color.yellow;
				KOs [i].color = Color.yellow;


			}
		}
		PlayerPrefs.SetInt ("LeagueStage", 0);
		Sortlist.Clear ();
		NoFighterFound = 0;
	}


	/// <summary>
	/// Rebuilds the standings from the stored counters, writes the table, sets YourLeaguePlace and
	/// highlights the player's row. Ranking is by points alone, and ties are not broken by wins or
	/// KOs.
	/// </summary>
	public void GetCalcuations ()
	{
		

		z = 15;

	
		List<LeagueSorting> Sortlist = new List<LeagueSorting>();

		PositionOfPlayerGO.Clear ();


		// Same reorder as in StartNewLeague, so the rotation methods called after this find
		// LeagueFighter last.
		for (int i = 0; i < LeaguePlayers.Count; i++) 
		{
			
			if (LeaguePlayers [i].gameObject == LeagueFighter) 
			{
				LeaguePlayers.RemoveAt (i);
				NoFighterFound++;

			}
			
			
		}

		if(NoFighterFound == 0) LeaguePlayers.RemoveAt(LeaguePlayers.Count - 1);
		
		LeaguePlayers.Add (LeagueFighter);

		for (int i = 0; i < PlayerNames.Length; i++) 
		{

			Sortlist.Add(new LeagueSorting (LeaguePlayers[i].GetComponent<CareerFighter>().Name  + " " + LeaguePlayers[i].GetComponent<CareerFighter>().Surname,
			                                PlayerPrefs.GetInt ("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Wins"),
				                            PlayerPrefs.GetInt ("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Looses"),
				                            PlayerPrefs.GetInt ("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "KOs"),
				                            PlayerPrefs.GetInt ("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Points")

				                            
			                           ));


		}
		// Ascending by points, so the loop below goes from the lowest score to the highest while z
		// counts down.
		Sortlist.Sort ();













		foreach(var element in Sortlist)
		{

			PlayerNames[z].text = element.name;
			Wins[z].text = element.wins.ToString ();
			Looses[z].text = element.looses.ToString ();
			KOs[z].text = element.kos.ToString ();
			Points[z].text = element.points.ToString ();

			for (int i = 0; i < LeaguePlayers.Count; i++) {


				


				// z < 8 limits collection to rows 0 to 7, the top eight. Fighters are matched by
				// full-name text, so PositionOfPlayerGO grows from eighth place up to first.
				if (LeaguePlayers[i].GetComponent<CareerFighter>().Name  + " " + LeaguePlayers[i].GetComponent<CareerFighter>().Surname == PlayerNames[z].text && z < 8) {

					PositionOfPlayerGO.Add (LeaguePlayers[i]);
				

				}
			
			
			}


			z--;


		}

			


		RealPositionOfPlayerGO.Clear ();

		for (int i =  PositionOfPlayerGO.Count - 1; i >= 0; i--) 
		{

			RealPositionOfPlayerGO.Add (PositionOfPlayerGO[i]);




		}


		// Place is the index plus one in the leader-first list; for example, index 2 gives place
		// 3. Outside the top eight, YourLeaguePlace keeps its previous value.
		for (int i = 0; i <RealPositionOfPlayerGO.Count; i++) 
		{


			if (RealPositionOfPlayerGO [i].gameObject == LeagueFighter) 
			{
				YourLeaguePlace = i + 1;


			}


		}

		for (int i = 0; i < LeaguePlayers.Count; i++)
		{
			PlayerNames [i].color = Color.white;
			Wins [i].color = Color.white;
			Looses [i].color = Color.white;
			Points [i].color = Color.white;
			KOs [i].color = Color.white;


		}



		for (int i = 0; i < LeaguePlayers.Count; i++) 
		{
			if (PlayerNames[i].text == LeagueFighter.GetComponent<CareerFighter>().Name + " " + LeagueFighter.GetComponent<CareerFighter>().Surname) 
			{

			 PlayerNames [i].color = Color.yellow;
			 Wins [i].color = Color.yellow;
			 Looses [i].color = Color.yellow;
			 Points [i].color = Color.yellow;
			 KOs [i].color = Color.yellow;


			}
		}
		Sortlist.Clear ();
		NoFighterFound = 0;
	}



	/// <summary>
	/// Keys 1, 2 and 3 call FirstSimulation, FightSim and GetCalcuations directly, outside the
	/// order StartLeagueScript uses.
	/// </summary>
	void Update ()
	{
		
		if (Input.GetKeyDown ("1")) 
			FirstSimulation ();

		if (Input.GetKeyDown ("2")) 
			FightSim ();

		if (Input.GetKeyDown ("3")) 
			GetCalcuations ();
		
	}

	public void Fight ()
	{


		FightSim ();
	}



	/// <summary>
	/// Writes the real bout's fighters through StartCareerFight. LeagueFighter goes under the
	/// Player1 keys unless LeaguePlayer is 1000. NextFighter always goes under the Player2 keys,
	/// which also stores stage and arena, so ShowNextFights must have set it first. LastScene
	/// becomes 15 during the league and 16 after it, then the LeagueSelection scene loads.
	/// </summary>
	public void StartFight()
	{

		if (PlayerPrefs.GetInt ("LeaguePlayer") == 1000)
		{
			Debug.Log ("YOUUUU :::");
		} else 
		{
			Debug.Log ("ENEMY :::");
			LeagueFighter.GetComponent<CareerFighter> ().StartCareerFight (true, false);

		}
		NextFighter.GetComponent<CareerFighter> ().StartCareerFight (false, true);
		PlayerPrefs.SetString ("LeagueEnemy", NextFighter.GetComponent<CareerFighter> ().Surname);

		Debug.Log ("STAAAAAR LEAGUE FIGHT!!!!");


		if(PlayerPrefs.GetInt ("LeagueCompleted") == 0)
		PlayerPrefs.SetInt ("LastScene", 15);
		if(PlayerPrefs.GetInt ("LeagueCompleted") == 1)
			PlayerPrefs.SetInt ("LastScene", 16);
		gameObject.GetComponent<LoadMenuScene> ().LoadLevelFunc ("LeagueSelection");


	}



	/// <summary>
	/// Builds the current day's rotation and shows the player's fighter against
	/// RotateLeaguePlayer[0]. Flag sprites load from Resources under Flags/ plus the country name.
	/// </summary>
	public void ShowNextFights ()
	{

			// For days 0 to 14 this collects LeaguePlayers[(i + Gamedays2) mod 15].
			// wrappedInsertInt is reset to 0 at the first index past 14. Example: on day 3 the
			// order is indices 3 to 14, then 0, 1, 2.
			for (int i = 0; i < 15; i++) 
			{




				int insertInt2 = insertInt + Gamedays2;

				if(insertInt2 > 14)
				{

					if(!DOITONCE)
					{ 
						wrappedInsertInt = 0;
						DOITONCE = true; 
					}

					SortRotateLeaguePlayer.Add (LeaguePlayers [wrappedInsertInt]);
				} else 
				{

					SortRotateLeaguePlayer.Add (LeaguePlayers [insertInt2]);
				}




				insertInt++;
				wrappedInsertInt++;



			}





			// Reversed copy, so RotateLeaguePlayer[0] is LeaguePlayers[(14 + day) mod 15]: index
			// 14 on day 0 and index 0 on day 1, a different opponent each day.
			for (int i = SortRotateLeaguePlayer.Count - 1; i >= 0; i--) 
			RotateLeaguePlayer.Add (SortRotateLeaguePlayer [i]);



			Player1 = RotateLeaguePlayer [0].GetComponent<CareerFighter>().Surname;
			Player2 = LeagueFighter.GetComponent<CareerFighter>().Surname;

		NextFighter = RotateLeaguePlayer [0];

			RotateLeaguePlayer.Add (LeagueFighter);

		Player1Text.text = LeagueFighter.GetComponent<CareerFighter>().Name + " " + LeagueFighter.GetComponent<CareerFighter>().Surname;

		Player2Text.text =	RotateLeaguePlayer [0].GetComponent<CareerFighter>().Name + " " + RotateLeaguePlayer [0].GetComponent<CareerFighter>().Surname;

		Player1Flag.sprite = Resources.Load<Sprite>("Flags/" +  LeagueFighter.GetComponent<CareerFighter>().CountryName);

		Player2Flag.sprite = Resources.Load<Sprite>("Flags/" +  RotateLeaguePlayer [0].GetComponent<CareerFighter>().CountryName);

			Debug.Log (Player1 + " Vs " + Player2);



		// Clearing is required because both rotation methods append to these shared lists and
		// expect empty lists and zeroed cursors.
		RotateLeaguePlayer.Clear ();

		SortRotateLeaguePlayer.Clear ();

		DOITONCE = false;
		insertInt = 0;
		wrappedInsertInt = 0;
}
	
	



	/// <summary>
	/// Simulates the day's other seven bouts on the same rotation as ShowNextFights. Positions 1 v
	/// 14, 2 v 13 and so on down to 7 v 8 are paired, leaving position 0 for the real bout against
	/// the player's fighter.
	/// </summary>
	public void FightSim ()
	{

			for (int i = 0; i < 15; i++) 
			{


				int insertInt2 = insertInt + Gamedays2;

				if(insertInt2 > 14)
				{

					if(!DOITONCE)
					{ 
						wrappedInsertInt = 0;
						DOITONCE = true; 
					}

						
						SortRotateLeaguePlayer.Add (LeaguePlayers [wrappedInsertInt]);
				} else 
				{

						SortRotateLeaguePlayer.Add (LeaguePlayers [insertInt2]);
				}




				insertInt++;
				wrappedInsertInt++;



			}


			for (int i = SortRotateLeaguePlayer.Count - 1; i >= 0; i--) 
				RotateLeaguePlayer.Add (SortRotateLeaguePlayer [i]);



		// Runs only while LeagueGameStarted is 1 and before day 15, then clears the flag, so a
		// repeat call for the same day adds no results.
		if (PlayerPrefs.GetInt ("LeagueGameStarted") == 1 && Gamedays2 < 15 ) {

			Player1 = RotateLeaguePlayer [1].GetComponent<CareerFighter>().Surname;
			Player2 = RotateLeaguePlayer [14].GetComponent<CareerFighter>().Surname;
			FighterVsFitgher (1, 14);
			Debug.Log (Player1 + " Vs " + Player2);



			Player1 = RotateLeaguePlayer [2].GetComponent<CareerFighter>().Surname;
			Player2 = RotateLeaguePlayer [13].GetComponent<CareerFighter>().Surname;
			FighterVsFitgher (2, 13);

			Debug.Log (Player1 + " Vs " + Player2);

			Player1 = RotateLeaguePlayer [3].GetComponent<CareerFighter>().Surname;
			Player2 = RotateLeaguePlayer [12].GetComponent<CareerFighter>().Surname;
			FighterVsFitgher (3, 12);

			Debug.Log (Player1 + " Vs " + Player2);

			Player1 = RotateLeaguePlayer [4].GetComponent<CareerFighter>().Surname;
			Player2 = RotateLeaguePlayer [11].GetComponent<CareerFighter>().Surname;
			FighterVsFitgher (4, 11);

			Debug.Log (Player1 + " Vs " + Player2);

			Player1 = RotateLeaguePlayer [5].GetComponent<CareerFighter>().Surname;
			Player2 = RotateLeaguePlayer [10].GetComponent<CareerFighter>().Surname;
			FighterVsFitgher (5, 10);

			Debug.Log (Player1 + " Vs " + Player2);

			Player1 = RotateLeaguePlayer [6].GetComponent<CareerFighter>().Surname;
			Player2 = RotateLeaguePlayer [9].GetComponent<CareerFighter>().Surname;
			FighterVsFitgher (6, 9);

			Debug.Log (Player1 + " Vs " + Player2);


			Player1 = RotateLeaguePlayer [7].GetComponent<CareerFighter>().Surname;
			Player2 = RotateLeaguePlayer [8].GetComponent<CareerFighter>().Surname;
			FighterVsFitgher (7, 8);

			Debug.Log (Player1 + " Vs " + Player2);



						PlayerPrefs.SetInt ("LeagueGameStarted", 0);
						
		} 

		RotateLeaguePlayer.Clear ();
		
		SortRotateLeaguePlayer.Clear ();
		
		DOITONCE = false;
		insertInt = 0;
		wrappedInsertInt = 0;


	}

	/// <summary>
	/// The indices point into RotateLeaguePlayer, so this works only while FightSim has it filled.
	/// Each side's power is the sum of Health, Stamina, Power, Speed and Defense. A tie goes to the
	/// second fighter.
	/// </summary>
	public void FighterVsFitgher (int firstPlayer, int secoondPlayer)
	{
		float OnePlayerPower = RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Health + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Stamina + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Power + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Speed + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Defense;

		float fluctuationFactor1 = Random.Range (1f, 3500f);

		// The power gets a random 0.001 to 3.5 percent boost. Example: a roll of 2000 gives 0.02,
		// turning 500 into 510. A 480 total reaches at most 496.8, so it can never beat 500.
		fluctuationFactor1 = fluctuationFactor1 / 100000;

		OnePlayerPower = OnePlayerPower * (1 + fluctuationFactor1);






		float TwoPlayerPower = RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Health + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Stamina + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Power + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Speed + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Defense;

	
		float fluctuationFactor2 = Random.Range (1f, 3500f);

		
		fluctuationFactor2 = fluctuationFactor2 / 100000;
		
		TwoPlayerPower = TwoPlayerPower * (1 + fluctuationFactor2);



		if (OnePlayerPower > TwoPlayerPower) {

			int InsertWinInt = PlayerPrefs.GetInt ("League" + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Surname + "Wins");
			InsertWinInt++;
			PlayerPrefs.SetInt ("League" + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Surname + "Wins", InsertWinInt);

			int InsertKOInt = PlayerPrefs.GetInt ("League" + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Surname + "KOs");

			
			// A win is worth 2 points. It also counts as a KO, worth one more point, when a 1 to
			// 200 roll plus 13 times the power gap exceeds 350. Example: a gap of 15 adds 195, so
			// a roll above 155 gives a KO. A gap under about 11.5 never does.
			float KOFactor = Random.Range (1f, 200f);

			int InsertPointsInt = PlayerPrefs.GetInt ("League" + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Surname + "Points");


			float PowerKODifferenceMultiPlicator = OnePlayerPower - TwoPlayerPower;

			PowerKODifferenceMultiPlicator = PowerKODifferenceMultiPlicator * 13;


			if (KOFactor + PowerKODifferenceMultiPlicator > 350)
			  {
				InsertKOInt ++;
				InsertPointsInt++;
			  }

			PlayerPrefs.SetInt ("League" + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Surname + "KOs", InsertKOInt);

				InsertPointsInt = InsertPointsInt + 2;
			PlayerPrefs.SetInt ("League" + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Surname + "Points", InsertPointsInt);





			// The loser only gains a loss. Its points and KOs stay as they were.
			int InsertLooseInt = PlayerPrefs.GetInt ("League" + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Surname + "Looses");
			InsertLooseInt++;
			PlayerPrefs.SetInt ("League" + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Surname + "Looses", InsertLooseInt);



		} else 
		{


			int InsertWinInt = PlayerPrefs.GetInt ("League" + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Surname + "Wins");
			InsertWinInt++;
			PlayerPrefs.SetInt ("League" + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Surname + "Wins", InsertWinInt);


			int InsertKOInt = PlayerPrefs.GetInt ("League" + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Surname + "KOs");
			
			
			// Same KO and points rule as above, applied to the second fighter as winner.
			float KOFactor = Random.Range (1f, 200f);
			
			int InsertPointsInt = PlayerPrefs.GetInt ("League" + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Surname + "Points");


			float PowerKODifferenceMultiPlicator =  TwoPlayerPower - OnePlayerPower;
			
			PowerKODifferenceMultiPlicator = PowerKODifferenceMultiPlicator * 13;

			 if (KOFactor + PowerKODifferenceMultiPlicator > 350)
			{
				InsertKOInt ++;
				InsertPointsInt++;
			}
			
			PlayerPrefs.SetInt ("League" + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Surname + "KOs", InsertKOInt);

			InsertPointsInt = InsertPointsInt + 2;
			PlayerPrefs.SetInt ("League" + RotateLeaguePlayer [secoondPlayer].GetComponent<CareerFighter>().Surname + "Points", InsertPointsInt);
			

			
			
			
			int InsertLooseInt = PlayerPrefs.GetInt ("League" + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Surname + "Looses");
			InsertLooseInt++;
			PlayerPrefs.SetInt ("League" + RotateLeaguePlayer [firstPlayer].GetComponent<CareerFighter>().Surname + "Looses", InsertLooseInt);




		}


	}
}



/// <summary>
/// One standings row, used for sorting and for writing the table cells.
/// </summary>
public class LeagueSorting : System.IComparable<LeagueSorting>
{
	public string name;
	public int wins;
	public int looses;
	public int kos;
	public int points;
	
	
	public LeagueSorting(string PlayerName, int Wins, int Looses, int KOs, int Points)
	{
		name = PlayerName;
		wins = Wins;
		looses = Looses;
		kos = KOs;
		points = Points;
	}





	/// <summary>
	/// Orders ascending by points alone, and a null counts as smaller. Equal points compare as
	/// equal, and List.Sort is not stable, so their order is not guaranteed.
	/// </summary>
	public int CompareTo(LeagueSorting other)
	{
		if (other == null) return 1;
		

		
		return points - other.points;
	}
}
