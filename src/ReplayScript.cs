/*
 * Runs the end-of-fight sequence: up to three replays of the winner's last attack, each from a
 * different camera. After that comes either the next challenge fight or a victory celebration that
 * ends on the win board. FirsCamStart starts StartFirstCam, which counts its passes in CamCounter,
 * restarts itself after each replay and branches once the counter passes 3. Each replay reads the
 * winner's ReplayAttack code, resets that input script and feeds the code back in. StartNextFight
 * sets CamCounter to 0 and restores the cameras, so the sequence can run again in the next fight.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class ReplayScript : MonoBehaviour {

	public Vector3 Player1Pos;
	public Vector3 Player2Pos;
	public GameObject Player1;
	public GameObject Player2;
	public int ReplayHit;
	public GameObject MainCamera;
	public GameObject ReplayCam1;
	public GameObject ReplayCam2;
	public GameObject ReplayCam3;
    public GameObject CelebrationCamPlayerWin;
    public GameObject CelebrationCamPlayer1Loose;
	bool Player2WinsBool;
	public GameObject BoxingLogo;
    public GameObject SoundsGO;
    public GameObject WhooshSoundsGO;
    public GameObject ParticlePapersGO;
    public GameObject WinCamera1;

    /// <summary>
    /// Counts the passes of StartFirstCam: 1 to 3 pick the replay camera and anything higher ends
    /// the replays. Only StartNextFight sets it back to 0.
    /// </summary>
    public int CamCounter;
    bool PlayLogoBool;

    /// <summary>
    /// CelebrateOnce is set only after a celebration reaches LastCam, so later calls of
    /// StartCelebration skip their body. CareerEndBool stops the celebration before its cameras and
    /// LastCam.
    /// </summary>
    bool CelebrateOnce;
    bool CareerEndBool;

    /// <summary>
    /// Entry point when a fight ends. It stops touch control, clears both block chances so the
    /// replayed hit lands, and starts the replay sequence. The stored Player2WinsBool is false
    /// when player 1 won.
    /// </summary>
    public void FirsCamStart(bool Player2Wins) 
	{
		gameObject.GetComponent<TouchScript> ().enabled = false;
		gameObject.GetComponent<StartScript> ().DisableAnimations ();
		// Both InputScripts are reset and left enabled, and the AI is disabled, so the replay is
		// driven only by the attack codes that StartFirstCam feeds in.
		Player1.GetComponent<InputScript>().ResetInputScript();
		Player2.GetComponent<InputScript>().ResetInputScript();
        Player1.GetComponent<InputScript>().enabled = true;
        Player2.GetComponent<InputScript>().enabled = true;

        Player2.GetComponent<AI>().enabled = false;
        Player1.GetComponent<InputScript>().EnemyBlockChance = 0;
        Player1.GetComponent<InputScript>().EnemyBlockChanceBody = 0;
        Player2.GetComponent<InputScript>().EnemyBlockChance = 0;
        Player2.GetComponent<InputScript>().EnemyBlockChanceBody = 0;

        Player2WinsBool = Player2Wins;
        StartCoroutine(StartFirstCam());

        // Set after the coroutine starts. This is fine because the coroutine waits 2.5 s before
        // any camera is activated. ReplayCams' Player1WinsBool, despite its name, takes the same
        // value: true when player 2 won.
        ReplayCam1.GetComponent<ReplayCams>().Player1WinsBool = Player2WinsBool;
        ReplayCam2.GetComponent<ReplayCams>().Player1WinsBool = Player2WinsBool;
        ReplayCam3.GetComponent<ReplayCams>().Player1WinsBool = Player2WinsBool;
	}

    //When Player1 Wins =  Player2WinsBool is FALSE
    //When Player2 Wins =  Player2WinsBool is TRUE

    IEnumerator StartFirstCam()
    {


        // For a challenge win (LastScene 50) below stage 10, the second pass adds 2 more and
        // reaches 4. It then falls straight to the ending branch, so only the first replay is
        // shown.
        CamCounter = CamCounter + 1;
        if (PlayerPrefs.GetInt("LastScene") == 50 && CamCounter == 2 && GetComponent<ChallangeInGame>().ChallangeStageInt < 10 && Player2WinsBool == false)
        {
            CamCounter = CamCounter + 2;
        }

        // Each replay pass waits 2.5 s, plays the logo sweep, waits 0.5 s, holds StayUpKO for 0.4
        // s and then switches camera. The next pass starts right away, so each replay gets about
        // 3.4 s.
        if (CamCounter <= 3)
        {
            yield return new WaitForSeconds(2.5f);
            Debug.Log("1");
            WhooshSoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();
            BoxingLogo.GetComponent<Animator>().Play("BoxingLogoAnim");
            yield return new WaitForSeconds(0.5f);
            Debug.Log("2");
            gameObject.GetComponent<StartScript>().DisableAnimations();

            // StayUpKO is set true for 0.4 s and then cleared, giving both animators a short
            // pulse.
            Player1.GetComponent<Animator>().SetBool("StayUpKO", true);
            Player2.GetComponent<Animator>().SetBool("StayUpKO", true);
            yield return new WaitForSeconds(0.4f);
            Player1.GetComponent<Animator>().SetBool("StayUpKO", false);
            Player2.GetComponent<Animator>().SetBool("StayUpKO", false);

            if (Player2WinsBool == false)
            {
                Player1Pos = Player1.transform.position;
                Player2Pos = Player2.transform.position;
                Debug.Log("Player1 Wins");

                // Pass 1 swaps the main camera for replay camera 1 and hides both celebration
                // cameras; passes 2 and 3 hand over to cameras 2 and 3.
                if (CamCounter == 1)
                {
                    CelebrationCamPlayerWin.SetActive(false);
                    CelebrationCamPlayer1Loose.SetActive(false);
                    ReplayCam1.SetActive(true);
                    MainCamera.SetActive(false);
                }

                if (CamCounter == 2)
                {
                    SecondCam();
                }

                if (CamCounter == 3)
                {
                    ThirdCam();
                }

                Player1.GetComponent<Animator>().SetBool("Break", false);
                // ReplayAttack is read before ResetInputScript runs, then the code is queued in
                // AttackList and AttackListFunc plays it. Player 1 always takes this path,
                // whatever the code.
                ReplayHit = Player1.GetComponent<InputScript>().ReplayAttack;
                Player1.GetComponent<InputScript>().ResetInputScript();
                Player1.GetComponent<InputScript>().AttackList.Add(ReplayHit);
                Player1.GetComponent<InputScript>().AttackListFunc();
                
                Debug.Log(" YEEEH PLAY IT");
                PlayLogoBool = false;

            }

            else
            {

                Debug.Log("Player2 Wins");

                Player1Pos = Player1.transform.position;
                Player2Pos = Player2.transform.position;

                if (CamCounter == 1)
                {
                    ReplayCam1.SetActive(true);
                    MainCamera.SetActive(false);
                    CelebrationCamPlayerWin.SetActive(false);
                    CelebrationCamPlayer1Loose.SetActive(false);
                }

                if (CamCounter == 2)
                {
                    SecondCam();
                }

                if (CamCounter == 3)
                {
                    ThirdCam();
                }

                Player2.GetComponent<Animator>().SetBool("Break", false);
                ReplayHit = Player2.GetComponent<InputScript>().ReplayAttack;

                Player2.GetComponent<InputScript>().ResetInputScript();
                // Player 2's codes below 30 replay through the attack list, codes 30 to 39 each
                // call a counter method instead, and any other value replays nothing.
                if (ReplayHit < 30)
                {
                    Player2.GetComponent<InputScript>().AttackList.Add(ReplayHit);
                    Player2.GetComponent<InputScript>().AttackListFunc();
                }

                if (ReplayHit == 30)
                {
                    Player2.GetComponent<InputScript>().SuperJabCounter();
                }
                if (ReplayHit == 31)
                {
                    Player2.GetComponent<InputScript>().SuperHookCounter();
                }
                if (ReplayHit == 32)
                {
                    Player2.GetComponent<InputScript>().SuperUppercutCounter();
                }
                if (ReplayHit == 33)
                {
                    Player2.GetComponent<InputScript>().HardKick1Counter();
                }
                if (ReplayHit == 34)
                {
                    Player2.GetComponent<InputScript>().HardKick2Counter();
                }
                if (ReplayHit == 35)
                {
                    Player2.GetComponent<InputScript>().HardKick3Counter();
                }
                if (ReplayHit == 36)
                {
                    Player2.GetComponent<InputScript>().HardKick2Counter();
                }
                if (ReplayHit == 37)
                {
                    Player2.GetComponent<InputScript>().SuperFrontKickCounter();
                }
                if (ReplayHit == 38)
                {
                    Player2.GetComponent<InputScript>().SuperJumpKickCounter();
                }
                if (ReplayHit == 39)
                {
                    Player2.GetComponent<InputScript>().SuperCissorKickCounter();
                }

                Debug.Log(" YEEEH PLAY IT");
                PlayLogoBool = false;
            }
            StartCoroutine(StartFirstCam());

        }

        else 
        {
            // Challenge wins below stage 9 move on to the next opponent. A stage 9 win, any loss,
            // any stage of 10 or more and any non-challenge fight go to the celebration.
            if (PlayerPrefs.GetInt("LastScene") == 50 && GetComponent<ChallangeInGame>().ChallangeStageInt < 10 && Player2WinsBool == false)
            {
                if (gameObject.GetComponent<ChallangeInGame>().ChallangeStageInt < 9)
                {
                    StartCoroutine(StartNextFight());
                }

                else
                {
                    StartCoroutine(StartCelebration());
                }

            }

            else
            {
                StartCoroutine(StartCelebration());
            }

        }

    }

    /// <summary>
    /// Waits 3 s, then brings back the main camera, returns each replay camera to its start
    /// position and sets CamCounter to 0. It then calls StartScript, WinScript and ChallangeInGame
    /// to set up the next fight.
    /// </summary>
    IEnumerator StartNextFight() 
    {
        Player2.GetComponent<AI>().enabled = false;
        gameObject.GetComponent<PlayerMovement>().enabled = false;
        gameObject.GetComponent<TouchScript>().enabled = false;
        yield return new WaitForSeconds(3);
        Player2.GetComponent<AI>().enabled = false;
        gameObject.GetComponent<TouchScript>().enabled = false;
        GetComponent<StartScript>().ChallangeNextFight();
        ReplayCam3.SetActive(false);
        ReplayCam2.SetActive(false);
        ReplayCam1.SetActive(false);
        ReplayCam1.GetComponent<ReplayCams>().RestartCam();
        ReplayCam2.GetComponent<ReplayCams>().RestartCam();
        ReplayCam3.GetComponent<ReplayCams>().RestartCam();
        MainCamera.SetActive(true);
        CamCounter = 0;
        gameObject.GetComponent<WinScript>().ActivaceWinAgain();
        gameObject.GetComponent<ChallangeInGame>().NextFight();

        Player2.GetComponent<HealthScript>().SendKoOnce = false;

        // Player 2's StayUpKO pulse lasts 0.15 s here, and the logo sweep plays as it ends.
        Player2.GetComponent<Animator>().SetBool("StayUpKO", true);
        StartCoroutine(ReSetStayUp());
    }

    IEnumerator ReSetStayUp()
    {
        yield return new WaitForSeconds(0.15f);

        Player2.GetComponent<Animator>().SetBool("StayUpKO", false);


        WhooshSoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();
        BoxingLogo.GetComponent<Animator>().Play("BoxingLogoAnim");

    }

    IEnumerator StartCelebration()
    {
        yield return new WaitForSeconds(3);
        // Only a call that reaches LastCam marks the celebration as done; a career win never sets
        // CelebrateOnce.
        if (!CelebrateOnce)
        {


            // Input is prepared as in FirsCamStart, so the celebration animations play with no
            // player or AI input.
            gameObject.GetComponent<StartScript>().DisableAnimations();
            gameObject.GetComponent<TouchScript>().enabled = false;
            Player1.GetComponent<InputScript>().enabled = true;
            Player2.GetComponent<InputScript>().enabled = true;
            Player2.GetComponent<AI>().enabled = false;
            Player1.GetComponent<InputScript>().EnemyBlockChance = 0;
            Player1.GetComponent<InputScript>().EnemyBlockChanceBody = 0;
            Player2.GetComponent<InputScript>().EnemyBlockChance = 0;
            Player2.GetComponent<InputScript>().EnemyBlockChanceBody = 0;

            ParticlePapersGO.SetActive(true);

            WhooshSoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();
            BoxingLogo.GetComponent<Animator>().Play("BoxingLogoAnim");
            yield return new WaitForSeconds(0.5f);

            SoundsGO.GetComponent<Sounds>().WinSoundFunc();
            if (Player2WinsBool)
            {

                Player1.GetComponent<Animator>().Play("DefeatCelebration");
                Player2.GetComponent<Animator>().Play("VictoryJump");

            }

            else if (PlayerPrefs.GetInt("CareerStage") == 69 && PlayerPrefs.GetInt("LastScene") == 10)
            {
                // A player 1 win at career stage 69 in the career scene (LastScene 10) sets
                // Champion and calls WinCareerScript instead of playing the victory animations.
                PlayerPrefs.SetInt("Champion", 1);
                gameObject.GetComponent<WinCareerScript>().WinCareerFunction();
                CareerEndBool = true;
            }

            else
            {
                Player1.GetComponent<Animator>().Play("VictoryJump");
                Player2.GetComponent<Animator>().Play("DefeatCelebration");
            }



            // A challenge win below stage 10 shows only the first replay camera.
            ReplayCam1.SetActive(false);
            ReplayCam3.SetActive(false);

            // After a career win, no celebration camera, WinCamera1 or win board is started here.
            if (CareerEndBool == false)
            {

                if (Player2WinsBool == false)
                {
                    // A player 1 win uses the winner camera and a player 2 win uses the camera
                    // named for player 1's loss; after 3 s, LastCam swaps either one for
                    // WinCamera1.
                    CelebrationCamPlayerWin.SetActive(true);
                }

                else
                {
                    CelebrationCamPlayer1Loose.SetActive(true);
                }


                yield return new WaitForSeconds(3f);




                LastCam();
                CelebrateOnce = true;
            }

        }

    }


    /// <summary>
    /// SecondCam and ThirdCam each hide only the camera before them, so they depend on being called
    /// in pass order, 2 and then 3.
    /// </summary>
    void SecondCam()
    {
        ReplayCam1.SetActive(false);
        ReplayCam2.SetActive(true);
    }

    void ThirdCam()
    {
        ReplayCam2.SetActive(false);
        ReplayCam3.SetActive(true);
    }

    void LastCam()
    {

        CelebrationCamPlayerWin.SetActive(false);
        CelebrationCamPlayer1Loose.SetActive(false);
        WinCamera1.SetActive(true);
        MainCamera.SetActive(false);
        ReplayCam3.SetActive(false);

        // StartWinBoardBool hands over to WinScript once WinCamera1 is active.
        gameObject.GetComponent<WinScript>().StartWinBoardBool = true;
    }

}
