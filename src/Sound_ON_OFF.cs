/*
 * Applies the saved SoundSetting at Awake through the global AudioListener volume: 1 mutes all
 * audio, 0 restores full volume.
 */
using UnityEngine;

public class Sound_ON_OFF : MonoBehaviour
{
   

    void Awake(){
        CalcSound(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SoundSetting"));
    }

    public void CalcSound(int SoundInt)   {
        switch (SoundInt)
        {
            case 1:
                AudioListener.volume =  0;
                break;
            case 0:
                AudioListener.volume = 1;
                break;
            // Any other value leaves the volume unchanged and only logs a message.
            default:
                print("Incorrect intelligence level.");
                break;
        }
    }
}
