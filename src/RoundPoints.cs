/*
 * Scores each round 10 to 9 in favour of its winner, minus KOPlayer1 and KOPlayer2 for the
 * respective fighter. It shows the scores on the scoreboard and adds them to the running totals in
 * WinningByPoints.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundPoints : MonoBehaviour {

    public Text[] RoundsTextPlayer1;
    public Text[] RoundsTextPlayer2;

    public int RoundCounter;

    public GameObject ScoreBoardGO;

    public Text Player1Name;
    public Text Player2Name;

    public void CalcRoundText(bool Player1WinTheRoundBool, int KOPlayer1, int KOPlayer2)
    {
        Debug.Log("YEAAAH SCOREBOARD");
        // RoundCounter is raised before indexing, so round 1 writes element 0, and both text
        // arrays need an entry for every round played or the index goes out of range.
        RoundCounter ++;
        if (Player1WinTheRoundBool)
        {
            
            int Points1 = 10;
            int Points2 = 9;
            // Scores are not clamped: a round won by player 1 with KOPlayer1 at 0 and KOPlayer2 at
            // 2 reads 10 to 7.
            Points1 -= KOPlayer1;
            Points2 -= KOPlayer2;
            RoundsTextPlayer1[RoundCounter - 1].text = Points1.ToString();
            RoundsTextPlayer2[RoundCounter - 1].text = Points2.ToString();
            RoundsTextPlayer1[RoundCounter - 1].gameObject.SetActive(true);
            RoundsTextPlayer2[RoundCounter - 1].gameObject.SetActive(true);
            GetComponent<WinningByPoints>().Player1Points += Points1;
            GetComponent<WinningByPoints>().Player2Points += Points2;

        }

        else
        {
            int Points1 = 9;
            int Points2 = 10;
            Points1 -= KOPlayer1;
            Points2 -= KOPlayer2;
            RoundsTextPlayer1[RoundCounter - 1].text = Points1.ToString();
            RoundsTextPlayer2[RoundCounter - 1].text = Points2.ToString();
            RoundsTextPlayer1[RoundCounter - 1].gameObject.SetActive(true);
            RoundsTextPlayer2[RoundCounter - 1].gameObject.SetActive(true);
            GetComponent<WinningByPoints>().Player1Points += Points1;
            GetComponent<WinningByPoints>().Player2Points += Points2;
        }



    }


}
