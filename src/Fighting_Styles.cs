using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A fighting style prefab (Resources/Styles, named by FightingStyle): its stand-up and ground
/// moves, and what the style shop shows and charges for it.
/// </summary>
public class Fighting_Styles : MonoBehaviour {

	public string FightingStyle;
	public string StyleDescription;
	public int SilverPrice;
	public bool AvaibleOnStart;
	public bool Unlocked;
	public List<GameObject> Standup_List = new List<GameObject>();
	public List<GameObject> Ground_List = new List<GameObject>();
}
