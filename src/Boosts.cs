/*
 * Manages the pool of unspent boosts and spends them on the selected fighter. The unspent pool
 * lives in ObscuredPrefs under "Boosts" and is shown in this object's Text. The count already
 * applied to the current player lives in ES2 under the Player1 name with the Boosts tag, and 10 is
 * its cap. Add_Boost_Points moves one boost from the pool to the applied count, then
 * CalcAndShow_Boosts redraws the fighter's five stats and total with the applied and permanent
 * percentage bonuses.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Boosts : MonoBehaviour {

	/// <summary>
	/// Unspent pool as last read from the "Boosts" pref. Add_Boost_Points checks it without
	/// re-reading, so it is only as current as Start or the last CalcBoost call.
	/// </summary>
	int CurrentBoost;

	public GameObject BoostBtnGO;

	public Text Power_Text;
	public Text Health_Text;
	public Text Speed_Text;
	public Text Stamina_Text;
	public Text Defence_Text;
	public Text TotalStrength_Text;


	public GameObject UI_SequenceGO;
	public GameObject Boost_Flash_Light_GO;
	public GameObject UnlockBorder_GO;

	int ExtraBoosts;

	FighterStats Script_Prefab_Player1;

	public GameObject SelectionScript;

	public GameObject InfoBorder;

	/// <summary>
	/// Boosts already applied to the current player, loaded from ES2; 0 when no entry exists.
	/// </summary>
	int Load_All_Boosts;

	// Use this for initialization
	void Start () {
		CurrentBoost = ObscuredPrefs.GetInt("Boosts");

		GetComponent<Text>().text = CurrentBoost.ToString(string.Empty);
	
	
		if (BoostBtnGO != null) {
		
			if(CurrentBoost == 0){
			
				BoostBtnGO.GetComponent<Animator> ().enabled = true;
			
			}else{
			
				BoostBtnGO.GetComponent<Animator> ().enabled = false;
			
			}
		}




	}

	/// <summary>
	/// Reads, adds and writes the pool, so the stored value rather than the cached field is the
	/// base. A negative addBoost spends: a pool of 3 with -1 writes and shows 2. No floor is
	/// applied here, so callers must check the pool first, as Add_Boost_Points does with
	/// CurrentBoost &gt; 0.
	/// </summary>
	public void CalcBoost(int addBoost){

		CurrentBoost = ObscuredPrefs.GetInt("Boosts");

		CurrentBoost += addBoost;

		GetComponent<Text>().text = CurrentBoost.ToString(string.Empty);

		
		ObscuredPrefs.SetInt("Boosts",CurrentBoost);
	
	}

	public void CalcAndShow_Boosts(){


		// Nothing is redrawn while the player has no ES2 boost entry.
		if (ES2.Exists (ObscuredPrefs.GetString ("Player1") + ".txt?tag=Boosts")) {
			
			int LoadIntValueBoost = ES2.Load<int> (ObscuredPrefs.GetString ("Player1") + ".txt?tag=Boosts");

			if (BoostBtnGO != null) {
			
				// The animator runs only when the applied count is at the cap of 10.
				if (LoadIntValueBoost == 10) {
				
					BoostBtnGO.GetComponent<Animator> ().enabled = true;
				
				} else {
				
					BoostBtnGO.GetComponent<Animator> ().enabled = false;
				
				}
			
			}

	
		// The checks run in order, so if several of these components are present the last match
		// (Career) supplies the fighter. With none present, the previously cached fighter is
		// reused.
		if (SelectionScript.GetComponent<SelectionScene> ()) {

				Script_Prefab_Player1 = SelectionScript.GetComponent<SelectionScene> ().Script_Prefab_Player1;
			}

			if (SelectionScript.GetComponent<Load_Career_Fighters> ()) {

				Script_Prefab_Player1 = SelectionScript.GetComponent<Load_Career_Fighters> ().Script_Prefab_Player1;
			}

			if (SelectionScript.GetComponent<Career> ()) {

				Script_Prefab_Player1 = SelectionScript.GetComponent<Career> ().Script_Prefab_Player1;
			}

		
			int extraBoostValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("PermanentBoost" + Script_Prefab_Player1.Name);

			// Each stat is shown as base × (1 + applied/100 + permanent/100), rounded by the "0"
			// format. For example, Health 80 with 5 applied and 10 permanent gives 80 + 4 + 8 =
			// 92.
			Health_Text.text = (Script_Prefab_Player1.Health + (Script_Prefab_Player1.Health * LoadIntValueBoost / 100f) + ((Script_Prefab_Player1.Health * extraBoostValue) / 100f)).ToString("0");
		
			Stamina_Text.text = (Script_Prefab_Player1.Stamina + (Script_Prefab_Player1.Stamina * LoadIntValueBoost / 100f) + ((Script_Prefab_Player1.Stamina * extraBoostValue) / 100f)).ToString("0");

			Power_Text.text = (Script_Prefab_Player1.Power + (Script_Prefab_Player1.Power * LoadIntValueBoost / 100f)+ ((Script_Prefab_Player1.Power * extraBoostValue) / 100f)).ToString("0");

			Defence_Text.text = (Script_Prefab_Player1.Defense + (Script_Prefab_Player1.Defense * LoadIntValueBoost / 100f)+ ((Script_Prefab_Player1.Defense * extraBoostValue) / 100f)).ToString("0");

			Speed_Text.text = (Script_Prefab_Player1.Speed + (Script_Prefab_Player1.Speed * LoadIntValueBoost / 100f)+ ((Script_Prefab_Player1.Speed * extraBoostValue) / 100f)).ToString("0");


			// The total sums the unrounded boosted values, so it can differ slightly from the sum
			// of the five displayed numbers.
			TotalStrength_Text.text = ((Script_Prefab_Player1.Health) + (Script_Prefab_Player1.Stamina) + (Script_Prefab_Player1.Power) + (Script_Prefab_Player1.Defense) + (Script_Prefab_Player1.Speed) +
			                           (Script_Prefab_Player1.Health * LoadIntValueBoost / 100f) + (Script_Prefab_Player1.Stamina * LoadIntValueBoost / 100f) + (Script_Prefab_Player1.Power * LoadIntValueBoost / 100f) + (Script_Prefab_Player1.Defense * LoadIntValueBoost / 100f) + (Script_Prefab_Player1.Speed * LoadIntValueBoost / 100f) +
			                           ((Script_Prefab_Player1.Health * extraBoostValue) / 100f) + ((Script_Prefab_Player1.Stamina * extraBoostValue) / 100f) + ((Script_Prefab_Player1.Power * extraBoostValue) / 100f) + ((Script_Prefab_Player1.Defense * extraBoostValue) / 100f) + ((Script_Prefab_Player1.Speed * extraBoostValue) / 100f)).ToString("0");



		}
	
	}

	public void Add_Boost_Points(){

		if (ES2.Exists (ObscuredPrefs.GetString ("Player1") + ".txt?tag=Boosts")) {
			
			Load_All_Boosts = ES2.Load<int> (ObscuredPrefs.GetString ("Player1") + ".txt?tag=Boosts");
			
			
		} else {
		
			Load_All_Boosts = 0 ;
		
		}

		// Needs at least one unspent boost, as cached in CurrentBoost, and fewer than 10 applied.
		if (CurrentBoost > 0 && Load_All_Boosts < 10) {


			// If UnlockBorder_GO is missing, nothing happens. While it is visible, the tap only
			// plays the sound.
			if(UnlockBorder_GO != null){
			
				if(UnlockBorder_GO.activeSelf == false){

					Boost_Flash_Light_GO.SetActive(true);
					
					Boost_Flash_Light_GO.GetComponent<Animator>().Play("ColorFlash");
					
					string Player = ObscuredPrefs.GetString("Player1");
					
					ExtraBoosts = 0;
					
					// Reloads the same count that was read into Load_All_Boosts above, then adds
					// one to it.
					if (ES2.Exists (Player + ".txt?tag=Boosts")) {
						
						ExtraBoosts = ES2.Load<int> (Player + ".txt?tag=Boosts");
						
						
					} 
					
					ExtraBoosts++;
					
					// Spends one boost from the pool, which also refreshes the pool Text and
					// CurrentBoost.
					CalcBoost(-1);
					
					// Saved before CalcAndShow_Boosts runs, because that method reads the applied
					// count back from ES2.
					ES2.Save<int>(ExtraBoosts,Player+".txt?tag=Boosts");
					
					CalcAndShow_Boosts();
					
					UI_SequenceGO.GetComponent<UI_Sequence>().BlizzardFunc();

				}else{
				
					GetComponent<PlaySingleAudio>().SucessSound(); 
				
				}
				
			}

		} else {
		
			// At the cap, the info panel is shown. With an empty pool, only the sound plays.
			if(Load_All_Boosts == 10){
			
				InfoBorder.SetActive(true);
			
			}
			GetComponent<PlaySingleAudio>().SucessSound();


			
		}
	
	}

}
