// Customisation and the moves shop: the custom fighter, body, clothes, hair and beard,
// styles and moves, through the host's Customization and MovesShop scenes.
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test boots a scene through the GameTest helpers and presses the scene's buttons with Do
/// commands. It then checks three things: the ES2 save tags, the ObscuredPrefs values and the
/// on-screen Text.
/// </summary>
public class CustomizationTests : GameTest {
	/// <summary>
	/// LW is the career lightweight's save name. Moves is a key prefix: appending a move name gives
	/// the key of that move's level in LW's moves file.
	/// </summary>
	const string LW = "My_LW_Fighter", Moves = "ALL_MY_MOVESMy_LW_Fighter.txt?tag=";

	/// <summary>
	/// Builds the ES2 key as file + ".txt?tag=" + tag. For example, Tag ("My_MW_Fighter",
	/// "weightclass") loads "My_MW_Fighter.txt?tag=weightclass".
	/// </summary>
	static string Tag (string file, string tag) { return ES2.Load<string> (file + ".txt?tag=" + tag); }
	/// <summary>
	/// Host.Commands.Find takes a hierarchy path such as "Create_CustomizeCharacter/Player1Name",
	/// and the object found there must carry a Text component.
	/// </summary>
	static string Shown (string path) { return Host.Commands.Find (path).GetComponent<Text> ().text; }
	/// <summary>
	/// FindDeepChild looks through Player1GO's whole hierarchy by name, and activeSelf reports only
	/// the child's own flag, not whether its parents are active.
	/// </summary>
	static bool HeadShows (string child) { return Comp<Create_CustomizeCharacter> ().Player1GO.transform.FindDeepChild (child).gameObject.activeSelf; }
	/// <summary>
	/// The body mesh's first material carries the skin and tattoo textures that the body test
	/// checks.
	/// </summary>
	static Material Body () { return Comp<Customize_Body> ().PlayerMesh_KB.materials[0]; }
	/// <summary>
	/// Two frames pass after the boot before the test presses anything.
	/// </summary>
	static void Customization () { Boot ("Customization"); Frames (2); }
	// The first start (MainMenu) creates the career fighter; then the moves shop.
	static void Shop () { Boot ("MainMenu"); Frames (2); Do ("scene MovesShop"); }
	// After the first start, a fighter owned with a copy of the career fighter's save (its name,
	// shown name and style int changed); then the moves shop.
	void OwnedCopyInTheShop (string name, string shown, int style) {
		// This is the same first start as Shop, so the career fighter's save exists to copy.
		Boot ("MainMenu");
		Frames (2);
		// The copy gets every tag of the career fighter's file; the three saves below overwrite
		// only the name, shown name and style int.
		File.Copy (Path.Combine (Data, "ES2", LW + ".txt"), Path.Combine (Data, "ES2", name + ".txt"));
		ES2.Save (name, name + ".txt?tag=Name");
		ES2.Save (shown, name + ".txt?tag=ShownName");
		ES2.Save (style, name + ".txt?tag=fightingStyleInt");
		// In ALL_MY_FIGHTERS the tag and the stored value are both the fighter's file name.
		ES2.Save (name, "ALL_MY_FIGHTERS.txt?tag=" + name);
		Do ("scene MovesShop");
	}

	[Fact]
	public void ChoosingAClassSeedsItsFileOnceShowsItAndRefreshesThePanels () {
		Customization ();
		// After boot only the lightweight file exists; ShowMiddleWeight is what creates the
		// middleweight one.
		Assert.True (ES2.Exists (LW + ".txt"));
		Assert.False (ES2.Exists ("My_MW_Fighter.txt"));
		Do ("call Customization Create_CustomizeCharacter.ShowMiddleWeight");
		Assert.Equal (1, ObscuredPrefs.GetInt ("Current_Custom_Fighter"));
		Assert.Equal ("Middleweight", Tag ("My_MW_Fighter", "weightclass"));
		Assert.Equal ("My_MW_Fighter Middleweight", Shown ("Create_CustomizeCharacter/Player1Name"));
		Assert.Equal ("Germany", Shown ("Create_CustomizeCharacter/Player1Country"));
		Assert.Equal ("STANDARD", Shown ("Create_CustomizeCharacter/Player1Style"));
		// The chosen class's button turns white and the lightweight button gray.
		Assert.Equal (Color.white, Obj ("MW").GetComponent<Image> ().color);
		Assert.Equal (Color.gray, Obj ("LW").GetComponent<Image> ().color);
		Assert.Equal ("My_MW_Fighter Middleweight", Shown ("PlayerInfoScript/Player1Name"));
		Assert.Equal ("500", Shown ("PlayerInfoScript/Player1TotalStrength"));
		// The seeded middleweight wears the Mohawk, which is the value a second seeding would
		// bring back.
		Assert.True (HeadShows ("Hair Mohawk"));
		Assert.False (HeadShows ("Hair Buzz"));
		Assert.Equal ("My_MW_Fighter", Comp<Customize_Body> ().Fighter_File_Name);
		// A class with a save file is loaded again, not seeded again.
		Do ("call Customization Custom_Hairs_Beards.Hair_Change");
		Do ("call Customization Create_CustomizeCharacter.ShowLightWeight");
		Do ("call Customization Create_CustomizeCharacter.ShowMiddleWeight");
		// Buzz surviving the round trip proves the file was loaded; a reseed would have restored
		// Mohawk.
		Assert.Equal ("Hair Buzz", Tag ("My_MW_Fighter", "Hair_Name"));
		NoExceptions ();
	}

	[Fact]
	public void BodyCyclesSkinsNormalsAndOwnedTattoosAndSavesWeightAndHeight () {
		// Saving the tattoo under ALL_MY_TATTOO owns it, so Change_Tattoos can reach it after
		// Tattoo Tribal.
		ES2.Save ("Tattoo Dragon", "ALL_MY_TATTOO.txt?tag=Tattoo Dragon");
		Customization ();
		Do ("call Customization Customize_Body.SwitchSkin");
		Do ("call Customization Customize_Body.SwitchSkin");
		// Two presses from the seeded skin land on Skin3.
		Assert.Equal ("Skin3", Tag (LW, "Skin_Name"));
		// The material's texture name matches the saved name, so the mesh and the save agree.
		Assert.Equal ("Skin3", Body ().GetTexture ("_DiffuseBase").name);
		// The lists are in load order (by name); each cycle starts at the first item, whatever is saved.
		Do ("call Customization Customize_Body.Switch_Body_Normal");
		Assert.Equal ("Body normal 3", Tag (LW, "NormalMap_Name"));
		Do ("call Customization Customize_Body.Switch_Body_Normal");
		// The second press comes back to Body normal 1, so the list wraps.
		Assert.Equal ("Body normal 1", Tag (LW, "NormalMap_Name"));
		Do ("call Customization Customize_Body.Change_Tattoos");
		Assert.Equal ("Tattoo Tribal", Tag (LW, "Tattoo_Name"));
		Do ("call Customization Customize_Body.Change_Tattoos");
		Assert.Equal ("Tattoo Dragon", Tag (LW, "Tattoo_Name"));
		Assert.Equal ("Tattoo Dragon", Body ().GetTexture ("_Overlay_copy").name);
		// Slider 0.2: fat (0.5 - 0.2) x 200 = 60; 0.9: muscle 80. Height slider 0.5: 195 - 5 cm.
		Do ("call BodySlider Scrollbar.set_value 0.2");
		Do ("call Customization Customize_Body.Body_Weight");
		Assert.Equal (60f, ES2.Load<float> (LW + ".txt?tag=Fat"), 3);
		// Blend shape 2 on the body mesh carries the same fat weight that is saved.
		Assert.Equal (60f, Comp<Customize_Body> ().PlayerMesh_KB.GetBlendShapeWeight (2), 3);
		Do ("call BodySlider Scrollbar.set_value 0.9");
		Do ("call Customization Customize_Body.Body_Weight");
		// Above the slider's midpoint fat is 0 and muscle takes over. For example, 0.9 gives (0.9
		// - 0.5) x 200 = 80.
		Assert.Equal (0f, ES2.Load<float> (LW + ".txt?tag=Fat"));
		Assert.Equal (80f, ES2.Load<float> (LW + ".txt?tag=Muscle"), 3);
		Do ("call HeightSlider Scrollbar.set_value 0.5");
		Do ("call Customization Customize_Body.Body_Height");
		// The height is saved as an int.
		Assert.Equal (190, ES2.Load<int> (LW + ".txt?tag=Height"));
		NoExceptions ();
	}

	[Fact]
	public void GlovesAndShortsCycleAndTheSavedShortsAreRestored () {
		// Owning Gloves Gold adds it between the free Black and Red pairs.
		ES2.Save ("Gloves Gold", "ALL_MY_GLOVES.txt?tag=Gloves Gold");
		Customization ();
		// Each press advances one item, starting from Gloves Black.
		foreach (string g in new[] { "Gloves Black", "Gloves Gold", "Gloves Red" }) {
			Do ("call Customization Custom_Clothes.Gloves_Change");
			Assert.Equal (g, Tag (LW, "Gloves_Name"));
		}
		// The gloves' texture is on the mesh's second material.
		Assert.Equal ("Gloves Red", Comp<Custom_Clothes> ().PlayerMesh_KB.materials[1].mainTexture.name);
		// The shorts list is the free gloves' names (Custom_Clothes reads it from GlovesPrefab).
		Do ("call Customization Custom_Clothes.Shorts_Change");
		Assert.Equal ("Gloves Red", Tag (LW, "Shorts_Name"));
		// With Gloves Red as shorts, the shorts mesh is switched on.
		Assert.True (Comp<Custom_Clothes> ().ShortsMesh.enabled);
		// Back in the scene the saved shorts are the current ones, so the next press moves on from them.
		Do ("scene Customization");
		Do ("call Customization Custom_Clothes.Shorts_Change");
		// From the restored Gloves Red the next press wraps to Gloves Black, which hides the
		// shorts mesh.
		Assert.Equal ("Gloves Black", Tag (LW, "Shorts_Name"));
		Assert.False (Comp<Custom_Clothes> ().ShortsMesh.enabled);
		NoExceptions ();
	}

	[Fact]
	public void HairBeardAndColourCycleShowAndSave () {
		// Owning Hair Long puts it first in the cycle the first press reaches.
		ES2.Save ("Hair Long", "ALL_MY_HAIRS.txt?tag=Hair Long");
		Customization ();
		Do ("call Customization Custom_Hairs_Beards.Hair_Change");
		Assert.Equal ("Hair Long", Tag (LW, "Hair_Name"));
		Assert.True (HeadShows ("Hair Long"));
		Assert.False (HeadShows ("Hair Buzz"));
		Do ("call Customization Custom_Hairs_Beards.Beard_Change");
		Assert.Equal ("Beard Goatee", Tag (LW, "Beard_Name"));
		Assert.True (HeadShows ("Beard Goatee"));
		// Only the chosen beard is active; the seeded Beard Wood is hidden.
		Assert.False (HeadShows ("Beard Wood"));
		// The seeded colour is the last one (14); the next wraps to the first.
		Do ("call Customization Custom_Hairs_Beards.Color_Change");
		Assert.Equal (0, ES2.Load<int> (LW + ".txt?tag=ColorEnum"));
		// Hair and beard colour indices both wrap to 0 on the same press.
		Assert.Equal (0, ES2.Load<int> (LW + ".txt?tag=ColorEnum_Beard"));
		FighterStats colors = Comp<Create_CustomizeCharacter> ().TestDummyGO.GetComponent<FighterStats> ();
		// Index 0 maps to Blonde on the test dummy's FighterStats.
		Assert.Equal (FighterStats.HairColor.Blonde, colors.haircolor);
		// The hair mesh's material colour is the dummy's HairColorSetup.
		Assert.Equal (colors.HairColorSetup, Comp<Create_CustomizeCharacter> ().Player1GO.transform.FindDeepChild ("Hair Long").GetComponent<MeshRenderer> ().material.color);
		NoExceptions ();
	}

	[Fact]
	public void StylesShowBuyWithEnoughSilverAndSaveWhenUnlocked () {
		Shop ();
		Assert.Equal ("STANDARD", Shown ("Moves_Custom/Fighting_Style_Text"));
		Do ("call MovesShop Moves_Custom.SwipeStyleR");
		Assert.Equal ("FREESTYLE", Shown ("Moves_Custom/Fighting_Style_Text"));
		Assert.Equal ("2000", Shown ("Moves_Custom/GoldPriceText"));
		Assert.True (Obj ("StyleLocked").activeSelf);
		// Swiping onto a locked style only shows it; the saved style stays STANDARD.
		Assert.Equal ("STANDARD", Tag (LW, "fightingStyle"));
		Do ("call MovesShop Moves_Custom.Buy_New_Style");
		// With 500 Silver left after the 2000 price, the 3000 style below cannot be paid.
		Assert.Equal (500, ObscuredPrefs.GetInt ("Silver"));
		Assert.Equal ("500", Shown ("Hud/Silver"));
		// A bought style is recorded in the ALL_MY_COACHES file of the fighter, under the style's
		// name.
		Assert.True (ES2.Exists ("ALL_MY_COACHESMy_LW_Fighter.txt?tag=FREESTYLE"));
		Assert.Equal ("FREESTYLE", Tag (LW, "fightingStyle"));
		// FREESTYLE is saved as style int 2.
		Assert.Equal (2, ES2.Load<int> (LW + ".txt?tag=fightingStyleInt"));
		// Too little Silver for the next (3000): only the beep.
		Do ("call MovesShop Moves_Custom.SwipeStyleR");
		Do ("call MovesShop Moves_Custom.Buy_New_Style");
		Assert.Equal (500, ObscuredPrefs.GetInt ("Silver"));
		Assert.False (ES2.Exists ("ALL_MY_COACHESMy_LW_Fighter.txt?tag=BRAWLER"));
		Assert.Equal ("FREESTYLE", Tag (LW, "fightingStyle"));
		Do ("call MovesShop Moves_Custom.SwipeStyleL");
		Do ("call MovesShop Moves_Custom.SwipeStyleL");
		// Swiping back over owned styles saves each one, ending on STANDARD.
		Assert.Equal ("STANDARD", Tag (LW, "fightingStyle"));
		// The heavyweight class wraps over every style, as the lightweight one does.
		Do ("call MovesShop Moves_Custom.ChangeWeightClass 2");
		Do ("call MovesShop Moves_Custom.SwipeStyleL");
		Do ("call MovesShop Moves_Custom.SwipeStyleL");
		// Two left swipes in class 2 pass the first style and wrap to the end of the list.
		Assert.Equal ("OLD_SCHOOLD", Shown ("Moves_Custom/Fighting_Style_Text"));
		NoExceptions ();
	}

	[Fact]
	public void AnOwnedMiddleweightIsSwipedInTheMiddleweightClass () {
		OwnedCopyInTheShop ("BrunoGeneric", "Bruno", 0);
		Moves_Custom m = Comp<Moves_Custom> ();
		// Assert.Single checks that each class list holds exactly one fighter.
		Assert.Equal (LW, Assert.Single (m.Light_Weight_list).GetComponent<FighterStats> ().Name);
		Assert.Equal ("BrunoGeneric", Assert.Single (m.Middle_Weight_list).GetComponent<FighterStats> ().Name);
		Do ("call MovesShop Moves_Custom.ChangeWeightClass 1");
		Do ("call MovesShop Moves_Custom.Player1SwipeR");
		// The shown name is displayed, not the file name "BrunoGeneric".
		Assert.Equal ("Bruno", Shown ("Moves_Custom/Player1Name"));
		NoExceptions ();
	}

	// An owned preset lightweight sorts before the saved fighter: the shop still opens on the saved
	// one, and the preset's buttons show and upgrade its own moves.
	[Fact]
	public void APresetFighterShowsAndUpgradesItsOwnMovesAndTheSavedFighterStaysShown () {
		OwnedCopyInTheShop ("HoshinoGeneric", "Kaito", 2);   // FREESTYLE: Overhand Right, Uppercut Combo, Head Kick, Leg Kick
		// Rookie is the saved career fighter's shown name.
		Assert.Equal ("Rookie", Shown ("Moves_Custom/Player1Name"));
		Assert.Equal (LW, ObscuredPrefs.GetString ("Current_Career_Fighter"));
		Do ("call MovesShop Moves_Custom.Player1SwipeR");
		Assert.Equal ("Kaito", Shown ("Moves_Custom/Player1Name"));
		// Uppercut Combo (stamina 15) hits three times; the shown style's slot 1 is Overhand Right (22).
		Do ("call MovesShop Moves_Custom.Move_StandUp_Btn_Pressed 1");
		Assert.Equal ("Uppercut Combo", Shown ("Moves_Custom/Move_Name_Text"));
		// The text shows per-hit damage 9 with a x3 marker for the three hits.
		Assert.Equal ("9<size=80><color=white>x3</color></size>", Shown ("Moves_Custom/Base_Damage_Text"));
		Assert.Equal ("8", Shown ("Moves_Custom/StaminaCostText"));
		Do ("call MovesShop Moves_Custom.UpgradeMove");
		// The level is saved in the preset's own moves file, not in LW's.
		Assert.Equal (2, ES2.Load<int> ("ALL_MY_MOVESHoshinoGeneric.txt?tag=Uppercut Combo"));
		// Level 2 raises the per-hit damage from 9 to 10.
		Assert.Equal ("10<size=80><color=white>x3</color></size>", Shown ("Moves_Custom/Base_Damage_Text"));
		NoExceptions ();
	}

	[Fact]
	public void MovesShowTheirValuesAndUpgradeForGold () {
		Shop ();
		// Overhand Right (damage 65, stamina 22, knockout 9) at level 1, Power and Speed 100.
		Do ("call MovesShop Moves_Custom.Move_StandUp_Btn_Pressed 1");
		Assert.Equal ("Overhand Right", Shown ("Moves_Custom/Move_Name_Text"));
		Assert.Equal ("11", Shown ("Moves_Custom/Base_Damage_Text"));
		Assert.Equal ("11", Shown ("Moves_Custom/StaminaCostText"));
		Assert.Equal ("5", Shown ("Moves_Custom/KnockoutPotentialText"));
		// The price is the current level x 10: 10 at level 1.
		Assert.Equal ("10", Shown ("Moves_Custom/GoldPrice_Move"));
		Do ("call MovesShop Moves_Custom.UpgradeMove");
		Do ("call MovesShop Moves_Custom.UpgradeMove");
		Assert.Equal (3, ES2.Load<int> (Moves + "Overhand Right"));
		// Two upgrades pay 10 and then 20, leaving 70.
		Assert.Equal (70, ObscuredPrefs.GetInt ("Gold"));
		Assert.Equal ("70", Shown ("Hud/Gold"));
		// At level 3 the price is 3 x 10 = 30.
		Assert.Equal ("30", Shown ("Moves_Custom/GoldPrice_Move"));
		Assert.Equal ("14", Shown ("Moves_Custom/Base_Damage_Text"));
		// The button for stand-up slot 1 shows the new level.
		Assert.Equal ("3", Shown ("StandupMoveLevel1"));
		// Ground moves: the same through GroundMoves.
		Do ("call MovesShop Moves_Custom.ActivateGround");
		Do ("call MovesShop GroundMoves.Move_StandUp_Btn_Pressed 1");
		Assert.Equal ("Trip Takedown", Shown ("GroundMoves/Move_Name_Text"));
		Do ("call MovesShop Moves_Custom.UpgradeMove");
		Assert.Equal (2, ES2.Load<int> (Moves + "Trip Takedown"));
		// The ground move's first upgrade costs 10, so 70 becomes 60.
		Assert.Equal (60, ObscuredPrefs.GetInt ("Gold"));
		Assert.Equal ("20", Shown ("GroundMoves/GoldPrice_Move"));
		Assert.Equal ("2", Shown ("GroundMoveLevel1"));
		NoExceptions ();
	}

	[Fact]
	public void UpgradesStopAtLevelTenAndAreRefusedForClinchesAndWithoutGold () {
		Shop ();
		Moves_Custom m = Comp<Moves_Custom> ();
		ES2.Save (9, Moves + "Spinning Heel Kick");
		ObscuredPrefs.SetInt ("Gold", 200);
		Do ("call MovesShop Moves_Custom.Move_StandUp_Btn_Pressed 3");
		// At level 9 the price is 9 x 10 = 90.
		Assert.Equal ("90", Shown ("Moves_Custom/GoldPrice_Move"));
		Do ("call MovesShop Moves_Custom.UpgradeMove");
		Assert.Equal (10, ES2.Load<int> (Moves + "Spinning Heel Kick"));
		// 200 - 90 leaves 110.
		Assert.Equal (110, ObscuredPrefs.GetInt ("Gold"));
		Assert.True (m.Max_Upgrade_GO.activeSelf);
		// At level 10 the max marker replaces the upgrade button.
		Assert.False (m.UpgradeBtnGO.activeSelf);
		// Knockout 12 of the maximum 12 at level 10: 6 + 12 / 12 / 20 x 10 = 6.5.
		Assert.Equal ("7", Shown ("Moves_Custom/KnockoutPotentialText"));
		Do ("call MovesShop Moves_Custom.UpgradeMove");
		// A further press changes neither the level nor the Gold.
		Assert.Equal (10, ES2.Load<int> (Moves + "Spinning Heel Kick"));
		Assert.Equal (110, ObscuredPrefs.GetInt ("Gold"));
		Do ("call MovesShop Moves_Custom.Move_StandUp_Btn_Pressed 4");
		Assert.Equal ("Knee Clinch", Shown ("Moves_Custom/Move_Name_Text"));
		Do ("call MovesShop Moves_Custom.UpgradeMove");
		// A clinch move gets no level key and costs nothing.
		Assert.False (ES2.Exists (Moves + "Knee Clinch"));
		Assert.Equal (110, ObscuredPrefs.GetInt ("Gold"));
		// 5 Gold is below the level-1 price of 10.
		ObscuredPrefs.SetInt ("Gold", 5);
		Do ("call MovesShop Moves_Custom.Move_StandUp_Btn_Pressed 0");
		Do ("call MovesShop Moves_Custom.UpgradeMove");
		Do ("call MovesShop Moves_Custom.ActivateGround");
		Do ("call MovesShop Moves_Custom.UpgradeMove");
		// Neither the stand-up move nor the ground move gets a level key.
		Assert.False (ES2.Exists (Moves + "Spinning Backfist"));
		Assert.False (ES2.Exists (Moves + "Throw Takedown"));
		Assert.Equal (5, ObscuredPrefs.GetInt ("Gold"));
		NoExceptions ();
	}
}
