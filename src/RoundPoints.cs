/*
 * Scores each round on a 10-9 basis, writes both scores into that round's scoreboard text slots
 * and adds them to the running totals in WinningByPoints.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundPoints : MonoBehaviour {

    public Text[] RoundsTextPlayer1, RoundsTextPlayer2;
    public int RoundCounter;
    public GameObject ScoreBoardGO;
    public Text Player1Name, Player2Name;
    /// <summary>
    /// Per-round extra deductions; CalcRoundText3 subtracts them and then resets both to zero.
    /// </summary>
    public int ExtraMinuesPlayer1, ExtraMinuesPlayer2;

    public void CalcRoundText3(bool Player1WinTheRoundBool,int KOPlayer1, int KOPlayer2)
    {
        ScoreBoardGO.SetActive(true);
        RoundCounter++;
        // The cap keeps the index RoundCounter - 1 between 0 and 11, so both text arrays need
        // twelve entries. A thirteenth call overwrites slot 11.
        if (RoundCounter > 12)
        {
            RoundCounter = 12;
        }
        if (Player1WinTheRoundBool)
        {
            // The winner starts from 10 and the loser from 9, and each then loses its deduction
            // and its KO count. For example, if player 1 wins cleanly and player 2 has 1 deduction
            // and 1 KO, the scores are 10 and 7.
            int P1ScCalc = 10 - ExtraMinuesPlayer1;
            int P2ScCalc = 9 - ExtraMinuesPlayer2;
            P1ScCalc -= KOPlayer1;
            P2ScCalc -= KOPlayer2;

            RoundsTextPlayer1[RoundCounter - 1].text = P1ScCalc.ToString();
            RoundsTextPlayer2[RoundCounter - 1].text = P2ScCalc.ToString();
            RoundsTextPlayer1[RoundCounter - 1].gameObject.SetActive(true);
            RoundsTextPlayer2[RoundCounter - 1].gameObject.SetActive(true);
            GetComponent<WinningByPoints>().Player1Points2 += P1ScCalc;
            GetComponent<WinningByPoints>().Player2Points2 += P2ScCalc;
            

        }
        else
        {
            int P1ScCalc = 9 - ExtraMinuesPlayer1;
            int P2ScCalc = 10 - ExtraMinuesPlayer2;
            P1ScCalc -= KOPlayer1;
            P2ScCalc -= KOPlayer2;
            RoundsTextPlayer1[RoundCounter - 1].text = P1ScCalc.ToString();
            RoundsTextPlayer2[RoundCounter - 1].text = P2ScCalc.ToString();
            RoundsTextPlayer1[RoundCounter - 1].gameObject.SetActive(true);
            RoundsTextPlayer2[RoundCounter - 1].gameObject.SetActive(true);
            GetComponent<WinningByPoints>().Player1Points2 += P1ScCalc;
            GetComponent<WinningByPoints>().Player2Points2 += P2ScCalc;
        }
        
        ExtraMinuesPlayer1 = 0;
        ExtraMinuesPlayer2 = 0;
    }
}
