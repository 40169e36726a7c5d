/*
 * Plays game sounds by swapping the clip on this object's AudioSource and calling Play, so each
 * call replaces whatever that source was playing. MuayThaiStartBool chooses between boxing and
 * Muay Thai clips for the starting and between-round sounds.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {
    
    public AudioClip MuayThaiBetweenTheRounds;

    public AudioClip BoxingBellSound;

    public AudioClip CriticalHitSound;

    public AudioClip StartingSound;
    public AudioClip StartingSoundMuayThai;

    public AudioClip RoundEndsTapping;

    public AudioClip NewRoundSound;

    public AudioClip BoxLogoSound;

    public AudioClip WinSound;

    public GameObject BGSoundGO;

    public AudioClip CompleteCriticalSound;

    /// <summary>
    /// When true, StartingSoundFunc and MusicBetweenRounds2 use the Muay Thai clips.
    /// </summary>
    public bool MuayThaiStartBool;

    public void CompleteCiritcalSoundFunc()
    {
        // Needs an AudioSource on this same object; every method looks it up again on each call.
        gameObject.GetComponent<AudioSource>().clip = CompleteCriticalSound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void BoxingBell2()
    {
        gameObject.GetComponent<AudioSource>().clip = BoxingBellSound;
        gameObject.GetComponent<AudioSource>().Play();
    }
    public void PlayCriticalSound() {
        gameObject.GetComponent<AudioSource>().clip = CriticalHitSound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void StartingSoundFunc()
    {
        if (!MuayThaiStartBool)
        {
            // An unassigned clip is skipped, so nothing plays and the source keeps its current
            // clip.
            if (StartingSound)
            {
                gameObject.GetComponent<AudioSource>().clip = StartingSound;
                gameObject.GetComponent<AudioSource>().Play();
            }
        }
        else
        {
            // Same guard as the boxing branch, applied to the Muay Thai starting clip.
            if (StartingSoundMuayThai)
            {
                gameObject.GetComponent<AudioSource>().clip = StartingSoundMuayThai;
                gameObject.GetComponent<AudioSource>().Play();
            }
        }
    }

    public void RoundEndsTappingFunc()
    {
        gameObject.GetComponent<AudioSource>().clip = RoundEndsTapping;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void MusicBetweenRounds2()
    {


        // Boxing mode plays NewRoundSound only if one is assigned; Muay Thai mode assigns its clip
        // without that check.
        if (!MuayThaiStartBool)
        {
            if (NewRoundSound)
            {
                gameObject.GetComponent<AudioSource>().clip = NewRoundSound;
                gameObject.GetComponent<AudioSource>().Play();
            }
        }
        else
        {

            gameObject.GetComponent<AudioSource>().clip = MuayThaiBetweenTheRounds;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
    public void BoxLogoSoundPlay()
    {
        gameObject.GetComponent<AudioSource>().clip = BoxLogoSound;
        gameObject.GetComponent<AudioSource>().Play();
    }
    public void WinSoundFunc()
    {
        gameObject.GetComponent<AudioSource>().clip = WinSound;
        gameObject.GetComponent<AudioSource>().Play();
    }
}
