/*
 * Plays a frame-by-frame sprite animation on this object's UI Image. Awake can build the frame
 * list from numbered textures in a Resources folder. Update then shows one frame per interval
 * until the list is used up, and at that point it either rewinds or deactivates the object.
 * BlizzardFunc restarts playback from the first frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Sequence : MonoBehaviour
{
    public bool SequenceOnStart;
    public Material UiMaterial;
    public List<Sprite> Sprite_List=new List<Sprite>();
    /// <summary>
    /// Index of the next frame to show. Reaching Sprite_List.Count ends or rewinds the sequence.
    /// </summary>
    private int CounterInt;
    private float Timer;
    public bool Do_Not_Disable_It;

    public AudioClip LightningBoltSound;
    public string SequenceFolder;
    public bool LoopBool;
    public bool DontLoadResources;

    Image ThisImg;
    void Awake()
    {
        // Spaces become underscores, so a folder value of "Big Bolt" loads "Big_Bolt/Seq0" onward.
        SequenceFolder = SequenceFolder.Replace(" ", "_");
        ThisImg = GetComponent<Image>();
        if (DontLoadResources==false)
        {
            for (int i = 0; i < 1000; i++)
            {
                Texture2D Temp2D = Resources.Load(SequenceFolder + "/Seq" + i) as Texture2D;
                if (Temp2D != null)
                {
                    Sprite Temp = Sprite.Create(Temp2D, new Rect(0.0f, 0.0f, Temp2D.width, Temp2D.height), new Vector2(0.5f, 0.5f));
                    Sprite_List.Add(Temp);
                }
                else
                {
                    // Loading stops at the first missing index. With Seq0 to Seq4 present and Seq5
                    // absent, five sprites are added, and setting i to 1000 ends the loop.
                    i = 1000;
                }

            }
        }
        if (SequenceOnStart)
            BlizzardFunc();
    }
    Object[] maps;
    int MaxCounter;
    void Update()
    {
        Timer += Time.deltaTime;
        if (DontLoadResources == false)
        {
            if (CounterInt < Sprite_List.Count)
            {
                // Here a frame lasts about 0.045 seconds, against 0.1 seconds for frames supplied
                // without loading.
                if (Timer > 0.045f)
                {
                    ThisImg.sprite = Sprite_List[CounterInt];
                    ThisImg.enabled = true;
                    Timer = 0;
                    CounterInt++;
                }
            }
            else
            {
                if (LoopBool == false)
                {
                    if (Do_Not_Disable_It == false)
                    {
                        gameObject.SetActive(false);
                    }
                }
                else
                {
                    // Both counters are reset together, so the first frame reappears only after a
                    // full interval.
                    CounterInt = 0;
                    Timer = 0;
                }


            }
        }
        else //DONT LOAD RESOURCES
        {
            if (CounterInt < Sprite_List.Count)
            {
                if (Timer > 0.1f)
                {
                    ThisImg.sprite = Sprite_List[CounterInt];
                    ThisImg.enabled = true;
                    Timer = 0;
                    CounterInt++;
                }
            }
            else
            {
                if (LoopBool == false)
                {
                    if (Do_Not_Disable_It == false)
                    {
                        gameObject.SetActive(false);
                    }
                }
                else
                {
                    CounterInt = 0;
                    Timer = 0;
                }


            }
        }
    }

    Color StartColor;
    int counterInt;
    public void BlizzardFunc()
    {
        
        gameObject.SetActive(true);
        Timer = 0;
        CounterInt = 0;
        // When SequenceOnStart is set, no call plays the sound, including the one from Awake.
        if (SequenceOnStart == false)
        {
            PlayLightingBoltSound();
        }
        GetComponent<UI_Sequence>().enabled = true;
    }


    public void PlayLightingBoltSound()
    {
        // The sound is skipped when the object has no AudioSource.
        if (GetComponent<AudioSource>())
        {
            gameObject.GetComponent<AudioSource>().clip = LightningBoltSound;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }



}
