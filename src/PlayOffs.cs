/*
 * Runs an eight-fighter play-off bracket over several scene loads, keeping its progress in
 * PlayerPrefs. Start reorders the LeagueScript fighter list and fills the first-round slots. It
 * sums each fighter's stats into TotalStrengthTournament and then uses the saved PlayOFFStage and
 * WinPlayOFFS values either to redraw later rounds or to show the final win or loss board. Fights
 * without the player are settled by comparing those sums: SecondStageClac fills the second round
 * and saves the winners' list indices in PlayOffsWinner1 to 4, and LastStageClac reads them to
 * fill the final. PlayOffWinner shows the outcome, StartPlayOffs loads LeagueSelection, and
 * ResetTournament clears the play-off keys and starts a new league.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


public class PlayOffs : MonoBehaviour
{

    public GameObject StorePlayersGO;
    public bool EasyBool;
    public bool MediumBool;
    public bool HardBool;
    public bool LegendaryBool;
    public GameObject Player1GO;
    public List<GameObject> EasyEnemys = new List<GameObject>();

    public Text Player1NameTxt;
    public Text Player1TournamentNameTxt;
    public Image PlayerCountryImage;
    public Text Player1TotalStrengthText;
    public Text Player1HealthTxt;
    public Text Player1StaminaTxt;
    public Text Player1PowerTxt;
    public Text Player1SpeedTxt;
    public Text Player1DefenseTxt;
    public Text Player1CountryTxt;
    public Text Player1AgeTxt;

    float realx;
    public GameObject RandomizeGO;


    public GameObject BoxingRoadLogo;

    public GameObject LoseTextGO;
    public GameObject TournamentLoseBord;
    public GameObject WinTextGO;
    public GameObject FireWorksGO;
    public GameObject TournamentWinbord;
    /// <summary>
    /// Set when the outcome is shown during Start, so the remaining stage branches are skipped;
    /// Start clears it again before it returns.
    /// </summary>
    public bool EndOfTournamentBool = false;

    /// <summary>
    /// Set by SecondStageClac after a first-round loss, which makes that method settle the rest of
    /// the bracket at once.
    /// </summary>
    public bool LooseTournamentBool = false;
    /// <summary>
    /// Mirrors the saved WinPlayOFFS flag and decides whether the player's own name or the rival's
    /// fills the next-round slot.
    /// </summary>
    public bool PlayerWinsBool = false;

    public GameObject PrefabGO;

    public Material PlayOffsMat;
    public GameObject BGGO;
    public GameObject StartBtnGO;
    /// <summary>
    /// First-round slots; adjacent slots 0-1, 2-3, 4-5 and 6-7 are the pairs that SecondStageClac
    /// compares.
    /// </summary>
    public List<Text> TournamentNames = new List<Text>();
    public List<Image> TournamentImages = new List<Image>();
    /// <summary>
    /// Second-round slots, one per first-round pair in the same order, so slot 1 gets the winner of
    /// first-round slots 2 and 3.
    /// </summary>
    public List<Text> TournamentNamesStage2 = new List<Text>();
    public List<Image> TournamentImagesStage2 = new List<Image>();
    /// <summary>
    /// The two final slots: slot 0 from second-round slots 0 and 1, slot 1 from slots 2 and 3.
    /// </summary>
    public List<Text> TournamentNamesStage3 = new List<Text>();
    public List<Image> TournamentImagesStage3 = new List<Image>();

    public GameObject KBLogoGO;
    public GameObject TournamentLogoGO;

    /// <summary>
    /// Filled once in Start with the fighter list, so that the list can be rebuilt in reverse
    /// order.
    /// </summary>
    public List<GameObject> LeaguePlayerBackup = new List<GameObject>();

    int SwipeInt;
    public float myTotalStrength;
    /// <summary>
    /// Sum of Power, Stamina, Health, Defense and Speed for each fighter, indexed like
    /// RealPositionOfPlayerGO after Start reorders it; Start assigns by index instead of adding, so
    /// the list must already hold at least as many entries as there are fighters.
    /// </summary>
    public List<float> TotalStrengthTournament = new List<float>();
    // Use this for initialization
    void Start()
    {
        // Switches the scene to its play-off look: logos, player position, background material and
        // start button.
        KBLogoGO.SetActive(false);
        TournamentLogoGO.SetActive(true);
        Player1GO.transform.position = new Vector3(5.88f, Player1GO.transform.position.y, Player1GO.transform.position.z);

        BGGO.GetComponent<MeshRenderer>().material = PlayOffsMat;
        StartBtnGO.SetActive(true);

        // Removes the player's LeagueFighter from the list and then appends it, so it sits at the
        // end before the reversal below.
        for (int h = 0; h < GetComponent<LeagueScript>().RealPositionOfPlayerGO.Count; h++)
        {
            if (GetComponent<LeagueScript>().RealPositionOfPlayerGO[h] == GetComponent<LeagueScript>().LeagueFighter)
            {
                GetComponent<LeagueScript>().RealPositionOfPlayerGO.RemoveAt(h);
            }
        }

        GetComponent<LeagueScript>().RealPositionOfPlayerGO.Add(GetComponent<LeagueScript>().LeagueFighter);

        // Copying out, clearing and adding back from the last entry reverses the list, which moves
        // LeagueFighter to index 0; with fighters A to G and the player P, the order A..G,P
        // becomes P,G..A.
        for (int c = 0; c < GetComponent<LeagueScript>().RealPositionOfPlayerGO.Count; c++)
        {
            LeaguePlayerBackup.Add(GetComponent<LeagueScript>().RealPositionOfPlayerGO[c]);
        }

        GetComponent<LeagueScript>().RealPositionOfPlayerGO.Clear();

        for (int d = LeaguePlayerBackup.Count - 1; d >= 0; d--)
        {
            GetComponent<LeagueScript>().RealPositionOfPlayerGO.Add(LeaguePlayerBackup[d]);
        }

        // The value 1000 selects the PlayerName and CountryName keys, and any other value the
        // Player1Surname and Player1CountryName keys; StartPlayOffs, SecondStageClac and
        // LastStageClac use the same test.
        int TournamentPlayerInt = PlayerPrefs.GetInt("PLAYOFFSPLAYER");

        if (TournamentPlayerInt == 1000)
        {
            TournamentNames[0].text = PlayerPrefs.GetString("PlayerName");
            TournamentImages[0].gameObject.SetActive(true);
            TournamentImages[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("CountryName"));
        }
        else
        {
            TournamentNames[0].text = PlayerPrefs.GetString("Player1Surname");
            TournamentImages[0].gameObject.SetActive(true);
            TournamentImages[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("Player1CountryName"));
        }

        // Slot 0 is set again here from list entry 0, so the branch above leaves no lasting mark
        // on slot 0's text or sprite.
        TournamentNames[0].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[0].GetComponent<CareerFighter>().Surname;
        TournamentImages[0].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[0].GetComponent<CareerFighter>().CountryName);
        TournamentImages[0].gameObject.SetActive(true);


        // Slots are seeded so that adjacent slots face each other: index 0 meets 7, 1 meets 6, 2
        // meets 5 and 3 meets 4. The list therefore needs at least eight fighters.
        TournamentNames[1].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[7].GetComponent<CareerFighter>().Surname;
        TournamentImages[1].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[7].GetComponent<CareerFighter>().CountryName);
        TournamentImages[1].gameObject.SetActive(true);


        TournamentNames[2].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[1].GetComponent<CareerFighter>().Surname;
        TournamentImages[2].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[1].GetComponent<CareerFighter>().CountryName);
        TournamentImages[2].gameObject.SetActive(true);

        TournamentNames[3].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[6].GetComponent<CareerFighter>().Surname;
        TournamentImages[3].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[6].GetComponent<CareerFighter>().CountryName);
        TournamentImages[3].gameObject.SetActive(true);


        TournamentNames[4].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[2].GetComponent<CareerFighter>().Surname;
        TournamentImages[4].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[2].GetComponent<CareerFighter>().CountryName);
        TournamentImages[4].gameObject.SetActive(true);

        TournamentNames[5].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[5].GetComponent<CareerFighter>().Surname;
        TournamentImages[5].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[5].GetComponent<CareerFighter>().CountryName);
        TournamentImages[5].gameObject.SetActive(true);

        TournamentNames[6].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[3].GetComponent<CareerFighter>().Surname;
        TournamentImages[6].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[3].GetComponent<CareerFighter>().CountryName);
        TournamentImages[6].gameObject.SetActive(true);


        TournamentNames[7].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[4].GetComponent<CareerFighter>().Surname;
        TournamentImages[7].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[4].GetComponent<CareerFighter>().CountryName);
        TournamentImages[7].gameObject.SetActive(true);

        // Index 7 is the player's first-round opponent, in slot 1 beside the player.
        GetComponent<LeagueScript>().RealPositionOfPlayerGO[7].GetComponent<CareerFighter>().StartCareerFight(false, true);        

        // Example: Power 30, Stamina 20, Health 25, Defense 15 and Speed 10 give a total of 100.
        for (int i = 0; i < GetComponent<LeagueScript>().RealPositionOfPlayerGO.Count; i++)
        {
            TotalStrengthTournament[i] = (GetComponent<LeagueScript>().RealPositionOfPlayerGO[i].GetComponent<CareerFighter>().Power + GetComponent<LeagueScript>().RealPositionOfPlayerGO[i].GetComponent<CareerFighter>().Stamina + GetComponent<LeagueScript>().RealPositionOfPlayerGO[i].GetComponent<CareerFighter>().Health + GetComponent<LeagueScript>().RealPositionOfPlayerGO[i].GetComponent<CareerFighter>().Defense + GetComponent<LeagueScript>().RealPositionOfPlayerGO[i].GetComponent<CareerFighter>().Speed);
        }

        // Read again here only for the log line below.
        int playerInt = PlayerPrefs.GetInt("PLAYOFFSPLAYER");

        int winPlayOffs = PlayerPrefs.GetInt("WinPlayOFFS");
        Debug.Log("TournamentPlayerInt" + playerInt.ToString());
        Debug.Log("WinT" + winPlayOffs.ToString());
        // Any value other than 1 counts as a loss, including the 0 that GetInt returns for a
        // missing key.
        if (winPlayOffs == 1)
        {
            PlayerWinsBool = true;
        }
        else
        {
            PlayerWinsBool = false;
        }


        // Stage 3 with a saved result ends the play-offs: the board gets 1000 gold for a win or
        // 500 for a loss below, and PlayOFFStage goes back to 0.
        if (PlayerPrefs.GetInt("PlayOFFStage") == 3 && PlayerWinsBool == true)
        {
            TournamentWinbord.SetActive(true);
            TournamentWinbord.GetComponent<WinPlayOffs>().PlayoffsGold = 1000;
            PlayerPrefs.SetInt("PlayOFFStage",  0);
            BoxingRoadLogo.SetActive(false);
            WinTextGO.SetActive(true);
            FireWorksGO.SetActive(true);
            EndOfTournamentBool = true;
            StartBtnGO.SetActive(false);
            PlayerPrefs.SetInt("Arena", 1);
        }
        if (PlayerPrefs.GetInt("PlayOFFStage") == 3 && PlayerWinsBool == false)
        {
            TournamentLoseBord.SetActive(true);
            TournamentLoseBord.GetComponent<WinPlayOffs>().PlayoffsGold = 500;

            PlayerPrefs.SetInt("PlayOFFStage", 0);
            BoxingRoadLogo.SetActive(false);
            LoseTextGO.SetActive(true);
            EndOfTournamentBool = true;
            StartBtnGO.SetActive(false);
		}
        Debug.Log("PlayOFFStage "+ PlayerPrefs.GetInt("PlayOFFStage"));
        // Both stage-3 branches above reset PlayOFFStage to 0, so after them this branch runs and
        // Arena becomes 1.
        if(PlayerPrefs.GetInt("PlayOFFStage")==0)
        {
            PlayerPrefs.SetInt("Arena", 1);
        }
        else if (EndOfTournamentBool == false)
        {
            // Stage 1 redraws the second round from the first-round result. Afterwards
            // PlayOFFStage is still 1, or 0 after a loss, so the stage-2 check below does not run
            // in the same call.
            if (PlayerPrefs.GetInt("PlayOFFStage") == 1)
            {
                Debug.Log("Stage1");

                if (PlayerWinsBool == true)
                {
                    Debug.Log("PLAYER Wins!!!");
                }


                SecondStageClac();
                PlayerPrefs.SetInt("Arena", 2);
            }
            if (PlayerPrefs.GetInt("PlayOFFStage") == 2)
            {
                Debug.Log("Stage2");
                // Only a won first round leads here, so the bracket is drawn as won; winPlayOffs is
                // the semifinal's result.
                PlayerWinsBool = true;
                SecondStageClac();
                LastStageClac();
                // The real result is restored only after the bracket is drawn, so the loss
                // handling below works on a complete bracket.
                PlayerWinsBool = winPlayOffs == 1;
                if (PlayerWinsBool == false)
                {
                    // The round-two opponent beat the player, and the play-offs end.
                    TournamentNamesStage3[0].text = TournamentNamesStage2[1].text;
                    TournamentImagesStage3[0].sprite = TournamentImagesStage2[1].sprite;
                    PlayOffWinner();
                }
                PlayerPrefs.SetInt("Arena", 3);
            }
            if (PlayerPrefs.GetInt("PlayOFFStage") == 3)
            {
                Debug.Log("Stage3");
                SecondStageClac();
                LastStageClac();
                PlayerPrefs.SetInt("Arena", 3);
            }  
        }
        // The flag only guards the stage branches within this call, so it is cleared before the
        // next Start.
        if(EndOfTournamentBool == true)
        {
            EndOfTournamentBool = false;
        }

    } // End Start()

    public void ResetTournament()
    {

        
        // StartNewLeague runs before the saved keys are cleared.
        GetComponent<LeagueScript>().StartNewLeague();
        PlayerPrefs.SetInt("LeagueGameStarted", 0);  //Start game of new league 
        PlayerPrefs.SetInt("LeageStarted", 0);  //Set the game to restart New league
        PlayerPrefs.SetInt("GameDays", 0);
        PlayerPrefs.SetInt("LeagueCompleted", 0);  //Set the game to restart New league
        // With PlayOFFStage, the winner keys and WinPlayOFFS back at 0, the next Start takes the
        // stage-0 path.
        PlayerPrefs.SetInt("PlayOFFStage", 0);
        PlayerPrefs.SetInt("PLAYOFFSPLAYER", 0);
        PlayerPrefs.SetInt("PlayOffsWinner1", 0);
        PlayerPrefs.SetInt("PlayOffsWinner2", 0);
        PlayerPrefs.SetInt("PlayOffsWinner3", 0);
        PlayerPrefs.SetInt("PlayOffsWinner4", 0);
        PlayerPrefs.SetInt("WinPlayOFFS", 0);

        // Switches to the League scene by name.
        Application.LoadLevel("League");    
    }
    
    public void StartPlayOffs()
    {
        // Only at stage 0 does this fill the player's second-round slot and start the fight of
        // index 7, the first-round opponent.
        if(PlayerPrefs.GetInt("PlayOFFStage")== 0)
        {
            int playerInt = PlayerPrefs.GetInt("PLAYOFFSPLAYER");
            if (playerInt == 1000)
            {
                TournamentNamesStage2[0].text = PlayerPrefs.GetString("PlayerName");
                TournamentImagesStage2[0].gameObject.SetActive(true);
                TournamentImagesStage2[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("CountryName"));

            }
            else
            {
                TournamentNamesStage2[0].text = PlayerPrefs.GetString("Player1Surname");
                TournamentImagesStage2[0].gameObject.SetActive(true);
                TournamentImagesStage2[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("Player1CountryName"));
            }
            GetComponent<LeagueScript>().RealPositionOfPlayerGO[7].GetComponent<CareerFighter>().StartCareerFight(false,true);
        }
        
        Debug.Log("PlayOFFStage " + PlayerPrefs.GetInt("PlayOFFStage"));

        // The scene change goes through the LoadMenuScene component on this object, after
        // LastScene is saved.
        PlayerPrefs.SetInt("LastScene", 16);
        GetComponent<LoadMenuScene>().LoadLevelFunc("LeagueSelection");

    }

    /// <summary>
    /// Fills the four second-round slots and saves each winner's list index for LastStageClac. Slot
    /// 0 comes from the player's own result and the other three from strength totals, so
    /// TotalStrengthTournament must already be filled by Start.
    /// </summary>
    public void SecondStageClac()
    {
        Debug.Log("SecondStageClac");

        // A first-round loss ends the play-offs here: the stage resets to 0, the start button
        // hides, the lose board shows, and LooseTournamentBool makes the end of this method settle
        // the remaining rounds.
        if (PlayerWinsBool == false)
        {

            BoxingRoadLogo.SetActive(false);
            LoseTextGO.SetActive(true);
            LooseTournamentBool = true;
            PlayerPrefs.SetInt("PlayOFFStage", 0);
            BoxingRoadLogo.SetActive(false);
            LoseTextGO.SetActive(true);
            EndOfTournamentBool = true;
            StartBtnGO.SetActive(false);
            TournamentLoseBord.SetActive(true);
        }
       
        // PlayOffsWinner1 is written only in the loss branch, where it becomes 7. After a win it
        // keeps its saved value, and LastStageClac reads it only when PlayerWinsBool is false.
        if (PlayerWinsBool == true)
        {
            int playerInt = PlayerPrefs.GetInt("PLAYOFFSPLAYER");
            if (playerInt == 1000)
            {
                Debug.Log("PLAYER1 WIIINS");
                TournamentNamesStage2[0].text = PlayerPrefs.GetString("PlayerName");
                TournamentImagesStage2[0].gameObject.SetActive(true);
                TournamentImagesStage2[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("CountryName"));
            }
            else
            {
                Debug.Log("PLAYER111 WIIINS" + PlayerPrefs.GetString("Player1Surname"));
                TournamentNamesStage2[0].text = PlayerPrefs.GetString("Player1Surname");
                TournamentImagesStage2[0].gameObject.SetActive(true);
                TournamentImagesStage2[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("Player1CountryName"));
            }
                
            
            
        }
        else
        {
            Debug.Log("PLAYER2 WIIINS");
            TournamentNamesStage2[0].text = TournamentNames[1].text;
            TournamentImagesStage2[0].gameObject.SetActive(true);
            TournamentImagesStage2[0].sprite = TournamentImages[1].sprite;
            PlayerPrefs.SetInt("PlayOffsWinner1", 7);
        }
        // Strictly greater wins, so a tie goes to the later list index: with totals 120 and 120 at
        // indices 1 and 6, index 6 advances and PlayOffsWinner2 becomes 6.
        if (TotalStrengthTournament[1] > TotalStrengthTournament[6])
        {
            TournamentNamesStage2[1].text = TournamentNames[2].text;
            TournamentImagesStage2[1].gameObject.SetActive(true);
            TournamentImagesStage2[1].sprite = TournamentImages[2].sprite;
            PlayerPrefs.SetInt("PlayOffsWinner2",1);
        }
        else
        {
            TournamentNamesStage2[1].text = TournamentNames[3].text;
            TournamentImagesStage2[1].gameObject.SetActive(true);
            TournamentImagesStage2[1].sprite = TournamentImages[3].sprite;
            PlayerPrefs.SetInt("PlayOffsWinner2", 6);
        }
        // The winner of this pair takes second-round slot 1, beside the player, so that fighter's
        // fight is started.
        GetComponent<LeagueScript>().RealPositionOfPlayerGO[PlayerPrefs.GetInt("PlayOffsWinner2")].GetComponent<CareerFighter>().StartCareerFight(false, true);

        // The same rule applies to indices 2 and 5 (slots 4 and 5) and, below, to indices 3 and 4
        // (slots 6 and 7).
        if (TotalStrengthTournament[2] > TotalStrengthTournament[5])
        {
            TournamentNamesStage2[2].text = TournamentNames[4].text;
            TournamentImagesStage2[2].gameObject.SetActive(true);
            TournamentImagesStage2[2].sprite = TournamentImages[4].sprite;
            PlayerPrefs.SetInt("PlayOffsWinner3", 2);
        }
        else
        {
            TournamentNamesStage2[2].text = TournamentNames[5].text;
            TournamentImagesStage2[2].gameObject.SetActive(true);
            TournamentImagesStage2[2].sprite = TournamentImages[5].sprite;
            PlayerPrefs.SetInt("PlayOffsWinner3", 5);
        }

        if (TotalStrengthTournament[3] > TotalStrengthTournament[4])
        {
            TournamentNamesStage2[3].text = TournamentNames[6].text;
            TournamentImagesStage2[3].gameObject.SetActive(true);
            TournamentImagesStage2[3].sprite = TournamentImages[6].sprite;
            PlayerPrefs.SetInt("PlayOffsWinner4", 3);
        }
        else
        {
            TournamentNamesStage2[3].text = TournamentNames[7].text;
            TournamentImagesStage2[3].gameObject.SetActive(true);
            TournamentImagesStage2[3].sprite = TournamentImages[7].sprite;
            PlayerPrefs.SetInt("PlayOffsWinner4", 4);
        }

        /***Move last fight to Loose stage**/
        if (LooseTournamentBool == true)
        {
            // With PlayerWinsBool false, LastStageClac picks both finalists by strength and
            // PlayOffWinner shows the loss, so one call resolves the whole bracket.
            LastStageClac();
            PlayOffWinner();
        }//End Loose Bool To make last fight move to the loose stage.
    }

    /// <summary>
    /// Fills the two final slots from the indices that SecondStageClac saved, so it runs after that
    /// method within the same pass; the winner of second-round slots 2 and 3 is saved in
    /// PlayOffs2Winner1.
    /// </summary>
    public void LastStageClac()
    {
        Debug.Log("LastStageClac");

        // When PlayerWinsBool is true the player takes final slot 0 with no comparison. Otherwise
        // the stronger of the two saved winners takes it, and a tie goes to PlayOffsWinner2.
        if (PlayerWinsBool == true)
        {
            int playerInt = PlayerPrefs.GetInt("PLAYOFFSPLAYER");
            if (playerInt == 1000)
            {
                TournamentImagesStage3[0].gameObject.SetActive(true);
                TournamentNamesStage3[0].text = PlayerPrefs.GetString("PlayerName");
                TournamentImagesStage3[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("CountryName"));
            }
            else
            {
                TournamentImagesStage3[0].gameObject.SetActive(true);
                TournamentNamesStage3[0].text = PlayerPrefs.GetString("Player1Surname");
                TournamentImagesStage3[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("Player1CountryName"));

            }
        }
        else
        {
            if(TotalStrengthTournament[PlayerPrefs.GetInt("PlayOffsWinner1")] > TotalStrengthTournament[PlayerPrefs.GetInt("PlayOffsWinner2")])
            {
                // The stored winners are list indices such as 7, 1 or 6, so their names are read
                // from the fighter list, as in the lower semifinal.
                TournamentNamesStage3[0].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[PlayerPrefs.GetInt("PlayOffsWinner1")].GetComponent<CareerFighter>().Surname;
                TournamentImagesStage3[0].gameObject.SetActive(true);
                TournamentImagesStage3[0].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[PlayerPrefs.GetInt("PlayOffsWinner1")].GetComponent<CareerFighter>().CountryName); ;
            }
            else
            {
                TournamentNamesStage3[0].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[PlayerPrefs.GetInt("PlayOffsWinner2")].GetComponent<CareerFighter>().Surname;
                TournamentImagesStage3[0].gameObject.SetActive(true);
                TournamentImagesStage3[0].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[PlayerPrefs.GetInt("PlayOffsWinner2")].GetComponent<CareerFighter>().CountryName);
            }
            
        }

            // Final slot 1 is always decided by strength, with a tie going to PlayOffsWinner4; for
            // example, indices 2 and 4 with totals 90 and 110 send index 4.
            if (TotalStrengthTournament[PlayerPrefs.GetInt("PlayOffsWinner3")] > TotalStrengthTournament[PlayerPrefs.GetInt("PlayOffsWinner4")])
            {
                TournamentNamesStage3[1].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[PlayerPrefs.GetInt("PlayOffsWinner3")].GetComponent<CareerFighter>().Surname;
                TournamentImagesStage3[1].gameObject.SetActive(true);
                TournamentImagesStage3[1].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[PlayerPrefs.GetInt("PlayOffsWinner3")].GetComponent<CareerFighter>().CountryName);
                PlayerPrefs.SetInt("PlayOffs2Winner1", PlayerPrefs.GetInt("PlayOffsWinner3"));
            }
            else 
            {
                TournamentNamesStage3[1].text = GetComponent<LeagueScript>().RealPositionOfPlayerGO[PlayerPrefs.GetInt("PlayOffsWinner4")].GetComponent<CareerFighter>().Surname;
                TournamentImagesStage3[1].gameObject.SetActive(true);
                TournamentImagesStage3[1].sprite = Resources.Load<Sprite>("Flags/" + GetComponent<LeagueScript>().RealPositionOfPlayerGO[PlayerPrefs.GetInt("PlayOffsWinner4")].GetComponent<CareerFighter>().CountryName);
                PlayerPrefs.SetInt("PlayOffs2Winner1", PlayerPrefs.GetInt("PlayOffsWinner4"));
            }


            // The saved index picks the fighter whose fight is started.
            GetComponent<LeagueScript>().RealPositionOfPlayerGO[PlayerPrefs.GetInt("PlayOffs2Winner1")].GetComponent<CareerFighter>().StartCareerFight(false, true);     

    }

    /// <summary>
    /// Shows the outcome from PlayerWinsBool. Only the loss branch resets PlayOFFStage to 0, ends
    /// the tournament and hides the start button; a win shows the win text and fireworks.
    /// </summary>
    public void PlayOffWinner()
    {
        Debug.Log("PlayOffWinner");
        

        if (PlayerWinsBool == true)
        {
            BoxingRoadLogo.SetActive(false);
            WinTextGO.SetActive(true);
            FireWorksGO.SetActive(true);
        }
        else
        {
            
            BoxingRoadLogo.SetActive(false);
            LoseTextGO.SetActive(true);


            PlayerPrefs.SetInt("PlayOFFStage", 0);
            BoxingRoadLogo.SetActive(false);
            LoseTextGO.SetActive(true);
            EndOfTournamentBool = true;
            StartBtnGO.SetActive(false);
            TournamentLoseBord.SetActive(true);
        }
    }

  

}
