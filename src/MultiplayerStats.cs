/*
 * Shows the stored multiplayer wins, losses, total fights and win percentage once, on Start.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class MultiplayerStats : MonoBehaviour
{

    public Text LoosesText;
    public Text Wins_Text;
    public Text TotalFights_Text;
    public Text Percentage_Text;



    void Start()
    {

        int Wins = ObscuredPrefs.GetInt("MultiplayerWins");
        int Loses = ObscuredPrefs.GetInt("MultiplayerLooses");
        LoosesText.text = Loses.ToString();
        Wins_Text.text = Wins.ToString();
        // With no recorded fights, the total shows "-" instead of 0.
        if ((Loses + Wins) != 0)
            TotalFights_Text.text = (Loses + Wins).ToString();
        else
            TotalFights_Text.text = "-";

        // The percentage is shown only when at least one fight is recorded, and "0." rounds it to
        // a whole number, so 2 wins in 3 fights shows 67%.
        float Ratio = ((float)Wins / ((float)Wins + (float)Loses)) * 100;
        if ((Loses + Wins) != 0)
            Percentage_Text.text = Ratio.ToString("0.") + "%";
        else
            Percentage_Text.text = "-";


    }







}
