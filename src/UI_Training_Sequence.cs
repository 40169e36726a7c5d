/*
 * Plays a frame animation loaded from a Resources folder at one frame per 0.05 s. It either swaps
 * textures on UiMaterial or sets sprites on this object's Image. A non-looping sequence disables
 * its GameObject at the end unless Do_Not_Disable_It is set. A looping sequence plays five passes,
 * reporting each pass to TrainingPoints through the stat flags and counting down SeqX's UI_Timer.
 * BlizzardFunc restarts playback.
 */
using System.Collections.Generic;
using UnityEngine;
using UIAnimationForUnity.Sequencer;
using UnityEngine.UI;

public class UI_Training_Sequence : MonoBehaviour
{
	public bool SequenceOnStart;
	public Material UiMaterial;
	public AudioClip LightningBoltSound;
	int CounterInt = 0;
	public bool Used_Sprite_Bool = false;
	float Timer;
	public bool Do_Not_Disable_It = false;
	public string SequenceFolder;
	public bool LoopBool = false;
	public int LoopCounter = 0;

	public bool PowerBool = false;
	public bool HealthBool = false;
	public bool DefenceBool = false;
	public bool StaminaBool = false;
	public bool SpeedBool = false;
	public TrainingPoints TrainingP_Script;
	public bool DoneBool = false;
	public GameObject SeqX;


	public List<Texture> BlizzardTexture = new List<Texture>();
	public List<Sprite> Sprite_List = new List<Sprite>();

	#region Unity event functions


	void Start()
	{
		// In sprite mode only odd indices are kept, so 10 loaded assets give 5 sprites. The
		// as-casts add null for assets of another type.
		Object[] tempImages = Resources.LoadAll(SequenceFolder);

		if (Used_Sprite_Bool == false) 
		{
			for (int i = 0; i < tempImages.Length; i++) 
			{
				BlizzardTexture.Add(tempImages[i] as Texture);
			}
		}
		else 
		{
			for (int i = 0; i < tempImages.Length; i++) 
			{
				if (i%2 != 0)
				{
					Sprite_List.Add(tempImages[i] as Sprite);
				}
			}
		}
		if (SequenceOnStart == true) 
		{
			BlizzardFunc ();
		}
	}

	void Update()
	{
		if (DoneBool == false) 
		{
			// Frame count comes from the list used by the current mode.
			if (CounterInt < (Used_Sprite_Bool ? Sprite_List.Count : BlizzardTexture.Count)) 
			{
				Timer += Time.deltaTime;
				// At most one frame advances per Update and any overshoot is dropped. A 10-frame
				// pass therefore takes at least 0.5 s, and longer at low frame rates.
				if (Timer > 0.05f) 
				{
					if(Used_Sprite_Bool == false)
					{
						// The material asset itself changes, so every graphic sharing UiMaterial
						// shows the new frame.
						UiMaterial.mainTexture = BlizzardTexture [CounterInt];
					}
					else
					{
						GetComponent<Image>().sprite = Sprite_List [CounterInt];
						GetComponent<Image>().enabled = true;
					}
					Timer = 0f;
					CounterInt++;
				}
			} 
			else 
			{
				if (LoopBool == false) 
				{
					if (Do_Not_Disable_It == false) 
					{
						gameObject.SetActive (false);
					}
				} 
				else 
				{
					// For example, passes 1 to 4 each report a step, rewind, count SeqX down from
					// 5 to 1 and replay the sound. Pass 5 reports a step and sets DoneBool, which
					// leaves the last frame showing until BlizzardFunc is called.
					LoopCounter++;
					if (PowerBool == true) 
					{
						TrainingP_Script.CalcPower ();
					}
					if (HealthBool == true) 
					{
						TrainingP_Script.CalcHealth ();
					}
					if (StaminaBool == true) 
					{
						TrainingP_Script.ClacStamina ();
					}
					if (SpeedBool == true) 
					{
						TrainingP_Script.ClacSpeed ();
					}
					if (DefenceBool == true) 
					{
						TrainingP_Script.CalcDefence ();
					}

					if (LoopCounter < 5) 
					{
						CounterInt = 0;
						Timer = 0f;
						if(SeqX)
						{
							SeqX.GetComponent<UI_Timer>().Counter--;
							SeqX.GetComponent<Text>().text = SeqX.GetComponent<UI_Timer>().Counter.ToString(string.Empty);
						}
						PlayLightingBoltSound();
					}
					if (LoopCounter == 5) 
					{
						DoneBool = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// The object is activated and all playback state rewound. The sound plays only for sequences
	/// that do not start themselves, so Start's automatic run stays silent.
	/// </summary>
	public void BlizzardFunc()
	{
		gameObject.SetActive (true);
		Timer = 0f;
		CounterInt = 0;
		LoopCounter = 0;
		DoneBool = false;
		if (SequenceOnStart == false) 
		{
			PlayLightingBoltSound ();
		}
	}

	/// <summary>
	/// Swapping the clip and calling Play restarts this object's AudioSource, cutting off any clip
	/// still playing.
	/// </summary>
	public void PlayLightingBoltSound()
	{
		gameObject.GetComponent<AudioSource>().clip = LightningBoltSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	#endregion
}
