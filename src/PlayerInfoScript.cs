using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Customisation info panel: name, country, flag and stats of the custom fighter whose save file
/// Current_Custom_Fighter picks (0 light, 1 middle, 2 heavy), or of the multiplayer fighter.
/// </summary>
public class PlayerInfoScript : MonoBehaviour {

	public bool MultiplayerBool;

	public Text Player1Name;
	public Text Player1Country;
	public Image Player1FlagImage;
	public Text Player1Power;
	public Text Player1Health;
	public Text Player1Speed;
	public Text Player1Stamina;
	public Text Player1Defence;
	public Text Player1TotalStrength;

	void Start () {
		RefreshAll ();
	}

	/// <summary>
	/// Must run after the selection is stored, like the other panels' RefreshAll. Without the save
	/// file the texts keep what they show.
	/// </summary>
	public void RefreshAll () {
		int i = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Current_Custom_Fighter");
		string Fighter_File_Name = string.Empty;
		if (MultiplayerBool) {
			Fighter_File_Name = "My_Multiplayer_Fighter";
		} else {
			if (i == 0) {
				Fighter_File_Name = "My_LW_Fighter";
			}
			if (i == 1) {
				Fighter_File_Name = "My_MW_Fighter";
			}
			if (i == 2) {
				Fighter_File_Name = "My_HW_Fighter";
			}
		}
		if (Fighter_File_Name == string.Empty || !ES2.Exists (Fighter_File_Name + ".txt")) {
			return;
		}

		// The name shown in the fights is ShownName; a file seeded by Create_CustomizeCharacter has
		// only Name.
		string Name = ES2.Load<string> (Fighter_File_Name + ".txt?tag=Name");
		if (ES2.Exists (Fighter_File_Name + ".txt?tag=ShownName")) {
			Name = ES2.Load<string> (Fighter_File_Name + ".txt?tag=ShownName");
		}
		Player1Name.text = Name + " " + ES2.Load<string> (Fighter_File_Name + ".txt?tag=Surname");
		string Country = ES2.Load<string> (Fighter_File_Name + ".txt?tag=CountryName");
		Player1Country.text = Country;
		Player1FlagImage.sprite = Resources.Load<Sprite> ("Flags/" + Country);

		float Power = ES2.Load<float> (Fighter_File_Name + ".txt?tag=Power");
		float Health = ES2.Load<float> (Fighter_File_Name + ".txt?tag=Health");
		float Speed = ES2.Load<float> (Fighter_File_Name + ".txt?tag=Speed");
		float Stamina = ES2.Load<float> (Fighter_File_Name + ".txt?tag=Stamina");
		float Defense = ES2.Load<float> (Fighter_File_Name + ".txt?tag=Defense");
		Player1Power.text = Power.ToString ("0");
		Player1Health.text = Health.ToString ("0");
		Player1Speed.text = Speed.ToString ("0");
		Player1Stamina.text = Stamina.ToString ("0");
		Player1Defence.text = Defense.ToString ("0");
		Player1TotalStrength.text = (Power + Health + Speed + Stamina + Defense).ToString ("0");
	}
}
