/*
 * Buys the fighter currently selected in SelectionScene with stored coins. If the balance covers
 * its Price, the coins are deducted and saved, and the unlock animation and sound play. The
 * fighter's name is then recorded through ES2 and IAPManager before ShowGameObject.Show runs.
 * Otherwise a PlaySingleAudio sound plays.
 */
using System;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class UnlockFighter : MonoBehaviour
{
    public Text Coins_Text;
    public GameObject Selection_GO;
    public GameObject SequenceGO;
    public GameObject Player1GO;

    public AudioClip Unlock_Sound;

    public void Player_UnlockSound()
    {
        // Unlike UI_Sequence, this method assumes an AudioSource is present.
        gameObject.GetComponent<AudioSource>().clip = Unlock_Sound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void UnlockFighterFunc()
    {
        int Coins_Int;
        Coins_Int = ObscuredPrefs.GetInt("Coins");
        // A balance equal to the price is enough: 300 coins against a price of 300 leaves 0.
        if (Coins_Int >= Selection_GO.GetComponent<SelectionScene>().Script_Prefab_Player1.Price)
        {

            Coins_Int -= Selection_GO.GetComponent<SelectionScene>().Script_Prefab_Player1.Price;
            Coins_Text.text = Coins_Int.ToString();
            ObscuredPrefs.SetInt("Coins", Coins_Int);
            SequenceGO.GetComponent<UI_Sequence>().BlizzardFunc();
            Player_UnlockSound();
            ES2.Save(Selection_GO.GetComponent<SelectionScene>().Script_Prefab_Player1.Name, "ALL_MY_FIGHTERS.txt?tag=" + Selection_GO.GetComponent<SelectionScene>().Script_Prefab_Player1.Name);
            IAPManager.Save_Custom_SaveFile(Selection_GO.GetComponent<SelectionScene>().Script_Prefab_Player1.Name, true);
            GetComponent<ShowGameObject>().Show();
        }
        else
        {
            GetComponent<PlaySingleAudio>().SucessSound();
        }

    }
}
