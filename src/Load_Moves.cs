/*
 * Builds one fighter's move set for a match and pushes the resulting damage numbers, move ids and
 * sprites into Player1's InputScript and Tackle, the Controller on this object, Player2's
 * HealthScript and a CornerMiniGame. Load_CustomFighter and Load_MY_Fighter follow the same path:
 * cache components, clear the lists, compute DamageMultiplicator from Power and Speed, clone
 * candidate moves, and scale their damage by a saved upgrade level read through ES2. They then
 * write the results out and destroy the temporary catalog clones. The two differ in where stand-up
 * moves come from and in when DamageMultiplicator is applied to strikes. Both append to lists on
 * other components rather than replacing them, so a second load on the same players puts its
 * entries after the first batch.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Derives from MonoBehaviour so it can call Instantiate, Destroy and GetComponent. It expects a
/// Controller on the same GameObject, because takedown codes are sent to
/// GetComponent&lt;Controller&gt;() on this object, not on Player1.
/// </summary>
public class Load_Moves : MonoBehaviour
{
  /// <summary>
  /// Must carry a CornerMiniGame component. The submission steps write the scaled Armbar, Kneebar
  /// and Guitine damage into its _P1 fields for a human load and its _P2 fields when AIBOOL is
  /// true.
  /// </summary>
  public GameObject CornerMiniGame_GO;
  /// <summary>
  /// Cached from Player1 at the start of each load. Receives the 150-entry damage table
  /// AttackListDmg2 and the punch and kick id sequences.
  /// </summary>
  private InputScript Player1InputScript;
  /// <summary>
  /// Cached from Player1. Receives submission codes, the four ground strike damage values and the
  /// three takedown damage slots.
  /// </summary>
  private Tackle Player1TackleScript;
  /// <summary>
  /// HealthScript of Player2. Only human loads (AIBOOL false) add sprites to its KickImage,
  /// PunchImage, GroundImage and SubmissionImage lists.
  /// </summary>
  private HealthScript player2HelathScript;
  private HealthScript player1HealthScript;

  /// <summary>
  /// Recomputed at the top of each load from Power and Speed. Every scaling step after it reads
  /// this value, so it must be set before any BaseDamage is touched.
  /// </summary>
  float DamageMultiplicator;

  /// <summary>
  /// Clones of every prefab under Resources/MovesPrefab, in LoadAll order. They act as a lookup
  /// catalog and are destroyed at the end of each load.
  /// </summary>
  public List<GameObject> All_Moves = new List<GameObject>();
  /// <summary>
  /// Clones of every prefab under Resources/GroundPrefabs, filled in the same way as All_Moves and
  /// destroyed at the end of each load.
  /// </summary>
  public List<GameObject> All_Moves_Ground = new List<GameObject>();
  public List<Sprite> All_Move_Images = new List<Sprite>();

  /// <summary>
  /// Punch moves chosen for this fighter. After the shuffle, their order is the order in which
  /// their ids enter SuperPunchesF.
  /// </summary>
  public List<GameObject> MY_Punches = new List<GameObject>();
  public List<GameObject> My_Kicks = new List<GameObject>();
  public List<GameObject> My_TakeDowns = new List<GameObject>();
  /// <summary>
  /// Filled in a fixed order whatever the Ground_List order: all Armbars, then all Kneebars, then
  /// all Guitines. This matches the 1, 2, 3 codes pushed to Tackle.SubmissionList.
  /// </summary>
  public List<GameObject> My_Submissions = new List<GameObject>();
  public List<GameObject> My_GroundPunches = new List<GameObject>();
  /// <summary>
  /// Gets every catalog move named "Clinch" once per CK or CD token in FightingStyle_Order_List, so
  /// the same instance can appear several times.
  /// </summary>
  public List<GameObject> My_Clinch = new List<GameObject>();

  /// <summary>
  /// Builds a fighter whose punches and kicks are picked by id from SuperPunchesList and
  /// SuperKicksList. Player1 receives the moves and Player2 displays their sprites. AIBOOL true
  /// routes submission damage to the _P2 slots and skips both the sprites and the second shuffled
  /// pass. On this path both the Fighter_Total boost and DamageMultiplicator are folded into
  /// BaseDamage before it is copied out.
  /// </summary>
  public void Load_CustomFighter(FighterStats Fighter_Script, GameObject Player1, GameObject Player2, bool AIBOOL)
  {

    Player1TackleScript = Player1.GetComponent<Tackle>();
    Player1InputScript = Player1.GetComponent<InputScript>();

    player2HelathScript = Player2.GetComponent<HealthScript>();
    player1HealthScript = Player1.GetComponent<HealthScript>();

    // Clearing first keeps the index-based access below valid. All_Moves[i] and the Check counters
    // assume each list starts empty, so that index i or the counter names the element just added.
    All_Moves.Clear();
    All_Moves_Ground.Clear();
    All_Move_Images.Clear();

    MY_Punches.Clear();
    My_Kicks.Clear();
    My_TakeDowns.Clear();
    My_Submissions.Clear();
    My_GroundPunches.Clear();
    My_Clinch.Clear();

    // Sum of the five stats. It is used only as the fallback boost for moves with no saved upgrade
    // level; a total of 3500 gives 1 + 3500 / 7000 = 1.5.
    float Fighter_Total = Fighter_Script.Health + Fighter_Script.Power + Fighter_Script.Speed + Fighter_Script.Stamina + Fighter_Script.Defense;

    // The 1f factor forces float division. Power and Speed of 1000 give (0.1 + 0.5 + 0.5 * 0.5 *
    // 0.5) * 3 * 0.75 = 0.725 * 2.25 = 1.63125. A Power of zero leaves 0.1 * 2.25 = 0.225, so for
    // non-negative stats the multiplier never reaches zero.
    DamageMultiplicator = (.1f + (1f * Fighter_Script.Power / 2000) + (1f * Fighter_Script.Power / 2000) * .5f * (Fighter_Script.Speed / 2000f)) * 3f * .75f;


    // Each prefab is cloned so that the BaseDamage scaling below changes only the clones, not the
    // shared prefab assets. The 'as GameObject' cast yields null for any asset in the folder that
    // is not a GameObject.
    UnityEngine.Object[] Move_Prefabs = Resources.LoadAll("MovesPrefab");
    for (int i = 0; i < Move_Prefabs.Length; i++)
    {
      All_Moves.Add(Instantiate(Move_Prefabs[i] as GameObject));
      // Instantiate appends "(Clone)" to the name. Stripping it matters because sprites are later
      // loaded by the GameObject name under MoveSprites.
      All_Moves[i].name = All_Moves[i].name.Replace("(Clone)", string.Empty);
    } // END FOR LOOP


    int CheckPunch = 0;

    // The outer loop walks the requested ids in order and the inner loop scans the whole catalog.
    // A move is added once for every catalog prefab whose Attack_Int matches, the list follows
    // SuperPunchesList order, and an id with no match adds nothing.
    for (int o = 0; o < Fighter_Script.SuperPunchesList.Count; o++)
    {

      for (int j = 0; j < All_Moves.Count; j++)
      {
        if (Fighter_Script.SuperPunchesList[o] == All_Moves[j].GetComponent<Moves>().Attack_Int)
        {
          // The counter tracks MY_Punches.Count, so MY_Punches[CheckPunch] is the item added on
          // the line above.
          MY_Punches.Add(All_Moves[j]);

          // The saved upgrade level is keyed by the fighter's ALL_MY_MOVES file, tagged with the
          // move's Name. When a saved level exists, it replaces the stat-total boost.
          if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + MY_Punches[CheckPunch].GetComponent<Moves>().Name))
          {
            int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + MY_Punches[CheckPunch].GetComponent<Moves>().Name);
            // i is an int, but 6.666f makes the division floating-point. Level 2 with a multiplier
            // of 1.63125 turns a BaseDamage of 10 into 10 * 1.30003 * 1.63125, about 21.2.
            MY_Punches[CheckPunch].GetComponent<Moves>().BaseDamage = MY_Punches[CheckPunch].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
          } // END IF
          else
          {
            // With no saved level, the boost comes from Fighter_Total instead. A total of 3500
            // turns a BaseDamage of 10 into 10 * 1.5 * 1.63125, about 24.47.
            MY_Punches[CheckPunch].GetComponent<Moves>().BaseDamage = MY_Punches[CheckPunch].GetComponent<Moves>().BaseDamage * (1 + Fighter_Total / 7000) * DamageMultiplicator;
          }// END ELSE
          CheckPunch++;

        } // END IF

      }// END FOR LOOP

    } // END FOR LOOP

    int CheckKick = 0;

    // Same selection and scaling as the punch loop, driven by SuperKicksList. My_Kicks[CheckKick]
    // is again the element added just above.
    for (int o = 0; o < Fighter_Script.SuperKicksList.Count; o++)
    {

      for (int j = 0; j < All_Moves.Count; j++)
      {

        if (All_Moves[j].GetComponent<Moves>().Attack_Int == Fighter_Script.SuperKicksList[o])
        {
          My_Kicks.Add(All_Moves[j]);
          if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Kicks[CheckKick].GetComponent<Moves>().Name))
          {
            int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Kicks[CheckKick].GetComponent<Moves>().Name);
            My_Kicks[CheckKick].GetComponent<Moves>().BaseDamage = My_Kicks[CheckKick].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
          } // END IF
          else
          {
            My_Kicks[CheckKick].GetComponent<Moves>().BaseDamage = My_Kicks[CheckKick].GetComponent<Moves>().BaseDamage * (1 + Fighter_Total / 7000) * DamageMultiplicator;
          }// END ELSE

          CheckKick++;
        } // END IF

      } // END FOR LOOP

    } // END FOR LOOP

    // Each CK or CD token adds every catalog move named "Clinch". Other token strings are ignored
    // here.
    for (int i = 0; i < Fighter_Script.FightingStyle_Order_List.Count; i++)
    {
      if (Fighter_Script.FightingStyle_Order_List[i] == "CK")
      {
        for (int l = 0; l < All_Moves.Count; l++)
        {
          if (All_Moves[l].GetComponent<Moves>().Name == "Clinch")
          {
            My_Clinch.Add(All_Moves[l]);
          }//// END IF 

        }// END FOR LOOP
      }// END IF
      if (Fighter_Script.FightingStyle_Order_List[i] == "CD")
      {
        for (int l = 0; l < All_Moves.Count; l++)
        {
          if (All_Moves[l].GetComponent<Moves>().Name == "Clinch")
          {
            My_Clinch.Add(All_Moves[l]);
          }//// END IF 

        }// END FOR LOOP
      }//// END CLINCH

    }// END FOR LOOP

    // Cloned in the same way as the stand-up catalog. The ground moves actually assigned below
    // come from the style prefab's Ground_List instead.
    UnityEngine.Object[] Ground_Prefabs = Resources.LoadAll("GroundPrefabs");
    for (int i = 0; i < Ground_Prefabs.Length; i++)
    {
      All_Moves_Ground.Add(Instantiate(Ground_Prefabs[i] as GameObject));
      All_Moves_Ground[i].name = All_Moves_Ground[i].name.Replace("(Clone)", string.Empty);
    } // END FOR LOOP

    // Runs before FightinStyle_String is read on the next statement, so whatever it sets on
    // Fighter_Script is in place for the style lookup.
    Fighter_Script.Fighting_Style();

    // If no prefab exists at Styles/ plus FightinStyle_String, Resources.Load returns null and the
    // GetComponent call below throws. The load then stops with the lists only partly filled and
    // the catalog clones not destroyed.
    GameObject Fighting_Styles_GO = Resources.Load<GameObject>("Styles/" + Fighter_Script.FightinStyle_String);
    Fighting_Styles Fighting_Styles_File = Fighting_Styles_GO.GetComponent<Fighting_Styles>();

    // Separate counters each index the newest element of their own list, since one Ground_List
    // entry can match more than one of the branches below.
    int CheckTakeDown = 0;
    int CheckSubmission = 0;
    int CheckGroundPunch = 0;

    // A single pass over Ground_List handles takedowns, Armbars and ground strikes. Kneebar and
    // Guitine get their own later passes, so My_Submissions is grouped by submission kind.
    for (int d = 0; d < Fighting_Styles_File.Ground_List.Count; d++)
    {
      if (Fighting_Styles_File.Ground_List[d].GetComponent<Moves>().TakeDownBool)
      {
        // Takedowns are cloned from the style prefab, so their scaled BaseDamage belongs to this
        // fighter alone, and the destroy loops at the end do not remove them.
        My_TakeDowns.Add(Instantiate(Fighting_Styles_File.Ground_List[d]));
        My_TakeDowns[CheckTakeDown].name = My_TakeDowns[CheckTakeDown].name.Replace("(Clone)", string.Empty);
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[CheckTakeDown].GetComponent<Moves>().Name))
        {
          int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[CheckTakeDown].GetComponent<Moves>().Name);
          My_TakeDowns[CheckTakeDown].GetComponent<Moves>().BaseDamage = My_TakeDowns[CheckTakeDown].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
        } //// END IF 
        else
        {
          My_TakeDowns[CheckTakeDown].GetComponent<Moves>().BaseDamage = My_TakeDowns[CheckTakeDown].GetComponent<Moves>().BaseDamage * (1 + Fighter_Total / 7000) * DamageMultiplicator;
        } // END ELSE

        CheckTakeDown++;
      }

      // Only the Armbar is taken in this pass. Other submissions are left to the loops below.
      if (Fighting_Styles_File.Ground_List[d].GetComponent<Moves>().SubmissionBool && Fighting_Styles_File.Ground_List[d].GetComponent<Moves>().Name == "Armbar")
      {
        My_Submissions.Add(Instantiate(Fighting_Styles_File.Ground_List[d]));
        My_Submissions[CheckSubmission].name = My_Submissions[CheckSubmission].name.Replace("(Clone)", string.Empty);
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[CheckSubmission].GetComponent<Moves>().Name))
        {
          int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[CheckSubmission].GetComponent<Moves>().Name);
          // Submissions get an extra division by 6. A BaseDamage of 30 at level 0 with a
          // multiplier of 1.63125 gives 30 * 1 * 1.63125 / 6, about 8.16.
          My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator / 6f;
        }
        else
        {
          My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage * (1 + Fighter_Total / 7000) * DamageMultiplicator / 6f;
        }
        // A human load writes the player-one slot and an AI load the player-two slot, so the same
        // Load_Moves can set up both sides of the mini game.
        if (!AIBOOL)
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().ArmbarDmg_P1 = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().ArmbarDmg_P2 = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage;
        }

        // Code 1 marks an Armbar; Kneebar is 2 and Guitine 3 below. The order of these codes
        // matches My_Submissions and, for human loads, SubmissionImage.
        Player1TackleScript.SubmissionList.Add(1);
        CheckSubmission++;
      }

      // Ground strikes are stored here by prefab reference, without cloning, and their BaseDamage
      // is left as it is. The scaled value goes straight into the one Tackle damage field chosen
      // by Name; a name that matches none of the four changes nothing.
      if (Fighting_Styles_File.Ground_List[d].GetComponent<Moves>().GroundPunchesBool)
      {

        My_GroundPunches.Add(Fighting_Styles_File.Ground_List[d]);

        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name))
        {
          int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name);
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Ground Elbow Left")
          {
            // The saved level scales the prefab's unmodified BaseDamage. The result exists only in
            // Tackle.Damage_LeftElbow, and the same pattern fills the other three fields.
            Player1TackleScript.Damage_LeftElbow = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Ground Elbow Right")
          {
            Player1TackleScript.Damage_RightElbow = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Left Hammer")
          {
            Player1TackleScript.Damage_LeftGroundHammer = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Right Hammer")
          {
            Player1TackleScript.Damage_RightGroundHammer = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
          }
        }
        else
        {
          // The fallback branch uses the Fighter_Total boost, like the other move types on this
          // path.
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Ground Elbow Left")
          {
            Player1TackleScript.Damage_LeftElbow = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + Fighter_Total / 7000) * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Ground Elbow Right")
          {
            Player1TackleScript.Damage_RightElbow = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + Fighter_Total / 7000) * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Left Hammer")
          {
            Player1TackleScript.Damage_LeftGroundHammer = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + Fighter_Total / 7000) * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Right Hammer")
          {
            Player1TackleScript.Damage_RightGroundHammer = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + Fighter_Total / 7000) * DamageMultiplicator;
          }
        }

        CheckGroundPunch++;


      }
    } // END FOR LOOP

    // This second pass puts every Kneebar after all Armbars in My_Submissions. CheckSubmission
    // carries over from the first pass, so it still names the newest element.
    for (int d = 0; d < Fighting_Styles_File.Ground_List.Count; d++)
    {
      if (Fighting_Styles_File.Ground_List[d].GetComponent<Moves>().SubmissionBool && Fighting_Styles_File.Ground_List[d].GetComponent<Moves>().Name == "Kneebar")
      {


        My_Submissions.Add(Instantiate(Fighting_Styles_File.Ground_List[d]));
        My_Submissions[CheckSubmission].name = My_Submissions[CheckSubmission].name.Replace("(Clone)", string.Empty);
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[CheckSubmission].GetComponent<Moves>().Name))
        {
          int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[CheckSubmission].GetComponent<Moves>().Name);
          My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator / 6f;
        }
        else
        {
          My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage * (1 + Fighter_Total / 7000) * DamageMultiplicator / 6f;
        }
        if (!AIBOOL)
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().KneeBarDmg_P1 = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().KneeBarDmg_P2 = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage;
        }

        Player1TackleScript.SubmissionList.Add(2);
        CheckSubmission++;
      }
    } // END FOR LOOP

    // This third pass appends Guitines after the Kneebars, with code 3 and the same divide-by-6
    // scaling.
    for (int d = 0; d < Fighting_Styles_File.Ground_List.Count; d++)
    {
      if (Fighting_Styles_File.Ground_List[d].GetComponent<Moves>().SubmissionBool && Fighting_Styles_File.Ground_List[d].GetComponent<Moves>().Name == "Guitine")
      {
        My_Submissions.Add(Instantiate(Fighting_Styles_File.Ground_List[d]));
        My_Submissions[CheckSubmission].name = My_Submissions[CheckSubmission].name.Replace("(Clone)", string.Empty);
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[CheckSubmission].GetComponent<Moves>().Name))
        {
          int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[CheckSubmission].GetComponent<Moves>().Name);
          My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator / 6f;
        }
        else
        {
          My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage * (1 + Fighter_Total / 7000) * DamageMultiplicator / 6f;
        }

        if (!AIBOOL)
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().GuitineDmg_P1 = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().GuitineDmg_P2 = My_Submissions[CheckSubmission].GetComponent<Moves>().BaseDamage;
        }

        Player1TackleScript.SubmissionList.Add(3);

        CheckSubmission++;

      }
    } // END FOR LOOP

    // Appends 150 default entries: indices 0 to 12 get -50 * DamageMultiplicator (about -81.56 for
    // 1.63125) and indices 13 to 149 get a flat -50. Damage is stored as a negative number. The
    // writes below index this list by Attack_Int, which must therefore stay below its Count.
    for (int i = 0; i < 150; i++)
    {
      if (i <= 12)
      {
        Player1InputScript.AttackListDmg2.Add(-50f * DamageMultiplicator);
      } // END IF
      else if (i <= 100)
      {
        Player1InputScript.AttackListDmg2.Add(-50f);
      }//END ELSE
      else
      {
        Player1InputScript.AttackListDmg2.Add(-50f);
      } // END ELSE
    }// END FOR LOOP

    // Shuffled in place before the ids go out, so the order of SuperKicksF differs from load to
    // load. An AI load gets only this single pass.
    Fisher_Yates_CardDeck_Shuffle(My_Kicks);

    for (int i = 0; i < My_Kicks.Count; i++)
    {
      // Overwrites the default slot for this move's id with its already scaled damage, negated.
      // When two kicks share an id, the later one's value remains.
      Player1InputScript.AttackListDmg2[My_Kicks[i].GetComponent<Moves>().Attack_Int] = My_Kicks[i].GetComponent<Moves>().BaseDamage * -1;
      Player1InputScript.SuperKicksF.Add(My_Kicks[i].GetComponent<Moves>().Attack_Int);

      // Component.name is the GameObject name, already stripped of "(Clone)", so it must match the
      // sprite asset name under MoveSprites. A missing sprite loads as null and is still added to
      // the list.
      var LoadImage = Resources.Load<Sprite>("MoveSprites/" + My_Kicks[i].GetComponent<Moves>().name);
      if (!AIBOOL)
      {
        // Sprites go to Player2's HealthScript in the same order as the ids in SuperKicksF,
        // keeping the two lists parallel.
        player2HelathScript.KickImage.Add(LoadImage);
      }
    }
    // Human loads append a second, independently shuffled pass. SuperKicksF then holds each kick
    // twice, KickImage stays parallel to it, and the damage table slots are rewritten with the
    // same values.
    if (!AIBOOL)
    {
      Fisher_Yates_CardDeck_Shuffle(My_Kicks);

      for (int i = 0; i < My_Kicks.Count; i++)
      {
        Player1InputScript.AttackListDmg2[My_Kicks[i].GetComponent<Moves>().Attack_Int] = My_Kicks[i].GetComponent<Moves>().BaseDamage * -1;
        Player1InputScript.SuperKicksF.Add(My_Kicks[i].GetComponent<Moves>().Attack_Int);

        var LoadImage = Resources.Load<Sprite>("MoveSprites/" + My_Kicks[i].GetComponent<Moves>().name);
        player2HelathScript.KickImage.Add(LoadImage);
      }
    }
    // Punches follow the same pattern into SuperPunchesF and PunchImage: one shuffled pass for
    // everyone, and a second for human loads only.
    Fisher_Yates_CardDeck_Shuffle(MY_Punches);

    for (int i = 0; i < MY_Punches.Count; i++)
    {
      Player1InputScript.SuperPunchesF.Add(MY_Punches[i].GetComponent<Moves>().Attack_Int);
      Player1InputScript.AttackListDmg2[MY_Punches[i].GetComponent<Moves>().Attack_Int] = MY_Punches[i].GetComponent<Moves>().BaseDamage * -1; //PLAYER 1 ATTACK LIST
      var LoadImage = Resources.Load<Sprite>("MoveSprites/" + MY_Punches[i].GetComponent<Moves>().name);
      if (!AIBOOL)
      {
        player2HelathScript.PunchImage.Add(LoadImage);
      }
    }
    if (!AIBOOL)
    {
      Fisher_Yates_CardDeck_Shuffle(MY_Punches);
      for (int i = 0; i < MY_Punches.Count; i++)
      {
        Player1InputScript.SuperPunchesF.Add(MY_Punches[i].GetComponent<Moves>().Attack_Int);
        Player1InputScript.AttackListDmg2[MY_Punches[i].GetComponent<Moves>().Attack_Int] = MY_Punches[i].GetComponent<Moves>().BaseDamage * -1; //PLAYER 1 ATTACK LIST
        var LoadImage = Resources.Load<Sprite>("MoveSprites/" + MY_Punches[i].GetComponent<Moves>().name);
        player2HelathScript.PunchImage.Add(LoadImage);
      }
    }
    // PLAYER 1 ATTACK LIST

    for (int i = 0; i < My_TakeDowns.Count; i++)
    {
      // Takedowns are routed by Name: Slam fills TakeDownDamageF[0] and code 1, Throw fills [1]
      // and code 2, Trip fills [2] and code 3. TakeDownDamageF must already hold three slots. The
      // scaling was done when the takedown was cloned, so each branch only copies BaseDamage.
      if (My_TakeDowns[i].GetComponent<Moves>().Name == "Slam Takedown")
      {
        var LoadImage = Resources.Load<Sprite>("GroundSprites/" + My_TakeDowns[i].GetComponent<Moves>().name);
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[i].GetComponent<Moves>().Name))
        {
          Player1TackleScript.TakeDownDamageF[0] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          Player1TackleScript.TakeDownDamageF[0] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
        // Controller is looked up on this Load_Moves GameObject, so TakeDownList grows by one code
        // for each matched takedown.
        GetComponent<Controller>().TakeDownList.Add(1);
        if (!AIBOOL)
        {
          player2HelathScript.GroundImage.Add(LoadImage);
        }
      }
      if (My_TakeDowns[i].GetComponent<Moves>().Name == "Throw Takedown")
      {
        var LoadImage = Resources.Load<Sprite>("GroundSprites/" + My_TakeDowns[i].GetComponent<Moves>().name);
        GetComponent<Controller>().TakeDownList.Add(2);
        if (!AIBOOL)
        {
          player2HelathScript.GroundImage.Add(LoadImage);
        }
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[i].GetComponent<Moves>().Name))
        {
          Player1TackleScript.TakeDownDamageF[1] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          Player1TackleScript.TakeDownDamageF[1] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
      }
      if (My_TakeDowns[i].GetComponent<Moves>().Name == "Trip Takedown")
      {
        var LoadImage = Resources.Load<Sprite>("GroundSprites/" + My_TakeDowns[i].GetComponent<Moves>().name);
        GetComponent<Controller>().TakeDownList.Add(3);
        if (!AIBOOL)
        {
          player2HelathScript.GroundImage.Add(LoadImage);
        }
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[i].GetComponent<Moves>().Name))
        {
          Player1TackleScript.TakeDownDamageF[2] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          Player1TackleScript.TakeDownDamageF[2] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
      }
    } // END TAKEDOWN LIST


    // Submission sprites come from GroundSprites in My_Submissions order (Armbars, Kneebars,
    // Guitines), matching the codes in SubmissionList.
    for (int i = 0; i < My_Submissions.Count; i++)
    {
      var LoadImage = Resources.Load<Sprite>("GroundSprites/" + My_Submissions[i].GetComponent<Moves>().name);
      if (!AIBOOL)
      {
        player2HelathScript.SubmissionImage.Add(LoadImage);
      }

    }
    // Destroy takes effect at the end of the frame. After that, the entries that MY_Punches,
    // My_Kicks and My_Clinch share with All_Moves refer to destroyed objects. Their ids and damage
    // were already copied out, and the takedown and submission clones are separate instances that
    // stay alive.
    for (int i = 0; i < All_Moves.Count; i++)
    {
      Destroy(All_Moves[i]);
    }
    for (int i = 0; i < All_Moves_Ground.Count; i++)
    {
      Destroy(All_Moves_Ground[i]);
    }
  }


  /// <summary>
  /// Shuffles the list in place using the Fisher–Yates method and returns the same list instance.
  /// NextDouble is in [0,1), so r falls in [i, n-1]; for example n = 4, i = 1 and 0.9 give r = 1 +
  /// (int)2.7 = 3. An empty or one-item list comes back unchanged. A new System.Random is created
  /// on every call.
  /// </summary>
  public static List<GameObject> Fisher_Yates_CardDeck_Shuffle(List<GameObject> aList)
  {

    System.Random _random = new System.Random();

    GameObject myGO;

    int n = aList.Count;
    for (int i = 0; i < n; i++)
    {
      int r = i + (int)(_random.NextDouble() * (n - i));
      myGO = aList[r];
      aList[r] = aList[i];
      aList[i] = myGO;
    }
    return aList;
  }

  /// <summary>
  /// Builds a fighter from its style prefab alone: punches and kicks come from Standup_List by
  /// Attack_Int range, and ground moves from Ground_List. Unlike Load_CustomFighter, it does not
  /// call Fighting_Style() before the style lookup and has no Fighter_Total boost. It also keeps
  /// DamageMultiplicator out of punch and kick BaseDamage, applying it only when AttackListDmg2 is
  /// written. For AI loads the stand-up moves are not shuffled.
  /// </summary>
  public void Load_MY_Fighter(FighterStats Fighter_Script, GameObject Player1, GameObject Player2, bool AIBOOL)
  {
    Player1TackleScript = Player1.GetComponent<Tackle>();
    Player1InputScript = Player1.GetComponent<InputScript>();

    player2HelathScript = Player2.GetComponent<HealthScript>();
    player1HealthScript = Player1.GetComponent<HealthScript>();

    // Same value as in Load_CustomFighter; only the order of the 0.75 and 3 factors differs.
    DamageMultiplicator = (.1f + (1f * Fighter_Script.Power / 2000) + (1f * Fighter_Script.Power / 2000) * .5f * (Fighter_Script.Speed / 2000f)) * .75f * 3f;

    All_Moves.Clear();
    All_Moves_Ground.Clear();
    All_Move_Images.Clear();

    MY_Punches.Clear();
    My_Kicks.Clear();
    My_TakeDowns.Clear();
    My_Submissions.Clear();
    My_GroundPunches.Clear();
    My_Clinch.Clear();



    // The stand-up catalog is still cloned here, but only its Clinch entries are picked up below,
    // and it is destroyed at the end.
    UnityEngine.Object[] Move_Prefabs = Resources.LoadAll("MovesPrefab");
    for (int i = 0; i < Move_Prefabs.Length; i++)
    {
      All_Moves.Add(Instantiate(Move_Prefabs[i] as GameObject));
      All_Moves[i].name = All_Moves[i].name.Replace("(Clone)", string.Empty);
    } // END FOR LOOP

    GameObject Fighting_Styles_GO = Resources.Load<GameObject>("Styles/" + Fighter_Script.FightinStyle_String);
    Fighting_Styles Fighting_Styles_File = Fighting_Styles_GO.GetComponent<Fighting_Styles>();

    int CheckPunch = 0;
    int CheckKick = 0;

    // Attack_Int from 100 to 199 marks a punch and below 100 a kick; ids of 200 or more are
    // skipped. Each chosen move is cloned so its BaseDamage can be scaled for this fighter alone.
    for (int i = 0; i < Fighting_Styles_File.Standup_List.Count; i++)
    {
      if (Fighting_Styles_File.Standup_List[i].GetComponent<Moves>().Attack_Int >= 100 && Fighting_Styles_File.Standup_List[i].GetComponent<Moves>().Attack_Int < 200)
      {
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + Fighting_Styles_File.Standup_List[i].GetComponent<Moves>().Name))
        {
          int UpgradeLevel = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + Fighting_Styles_File.Standup_List[i].GetComponent<Moves>().Name);
          MY_Punches.Add(Instantiate(Fighting_Styles_File.Standup_List[i]));
          MY_Punches[CheckPunch].name = MY_Punches[CheckPunch].name.Replace("(Clone)", string.Empty);
          // Only the upgrade factor is applied here: level 3 turns 10 into 10 * (1 + 3 / 6.666),
          // about 14.5. DamageMultiplicator is added later, when AttackListDmg2 is written.
          MY_Punches[CheckPunch].GetComponent<Moves>().BaseDamage = MY_Punches[CheckPunch].GetComponent<Moves>().BaseDamage * (1 + UpgradeLevel / 6.666f);
          CheckPunch++;
        } // END IF
        else
        {
          MY_Punches.Add(Instantiate(Fighting_Styles_File.Standup_List[i]));
          MY_Punches[CheckPunch].name = MY_Punches[CheckPunch].name.Replace("(Clone)", string.Empty);
          MY_Punches[CheckPunch].GetComponent<Moves>().BaseDamage = MY_Punches[CheckPunch].GetComponent<Moves>().BaseDamage;
          CheckPunch++;
        }// END ELSE

      } // END IF
      if (Fighting_Styles_File.Standup_List[i].GetComponent<Moves>().Attack_Int < 100)
      {
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + Fighting_Styles_File.Standup_List[i].GetComponent<Moves>().Name))
        {
          int UpgradeLevel = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + Fighting_Styles_File.Standup_List[i].GetComponent<Moves>().Name);
          My_Kicks.Add(Instantiate(Fighting_Styles_File.Standup_List[i]));
          My_Kicks[CheckKick].name = My_Kicks[CheckKick].name.Replace("(Clone)", string.Empty);
          My_Kicks[CheckKick].GetComponent<Moves>().BaseDamage = My_Kicks[CheckKick].GetComponent<Moves>().BaseDamage * (1 + UpgradeLevel / 6.666f);
          CheckKick++;
        } // END IF
        else
        {
          My_Kicks.Add(Instantiate(Fighting_Styles_File.Standup_List[i]));
          My_Kicks[CheckKick].name = My_Kicks[CheckKick].name.Replace("(Clone)", string.Empty);
          My_Kicks[CheckKick].GetComponent<Moves>().BaseDamage = My_Kicks[CheckKick].GetComponent<Moves>().BaseDamage;
          CheckKick++;
        }// END ELSE

      } // END IF


    } // END FOR LOOP

    // Clinch collection works as in Load_CustomFighter. These entries are All_Moves instances and
    // go away with that catalog at the end.
    for (int i = 0; i < Fighter_Script.FightingStyle_Order_List.Count; i++)
    {
      if (Fighter_Script.FightingStyle_Order_List[i] == "CK")
      {
        for (int l = 0; l < All_Moves.Count; l++)
        {
          if (All_Moves[l].GetComponent<Moves>().Name == "Clinch")
          {
            My_Clinch.Add(All_Moves[l]);
          }//// END IF 

        }// END FOR LOOP
      }// END IF
      if (Fighter_Script.FightingStyle_Order_List[i] == "CD")
      {
        for (int l = 0; l < All_Moves.Count; l++)
        {
          if (All_Moves[l].GetComponent<Moves>().Name == "Clinch")
          {
            My_Clinch.Add(All_Moves[l]);
          }//// END IF 

        }// END FOR LOOP
      }//// END CLINCH

    }// END FOR LOOP
    UnityEngine.Object[] Ground_Prefabs = Resources.LoadAll("GroundPrefabs");
    for (int i = 0; i < Ground_Prefabs.Length; i++)
    {
      All_Moves_Ground.Add(Instantiate(Ground_Prefabs[i] as GameObject));
      All_Moves_Ground[i].name = All_Moves_Ground[i].name.Replace("(Clone)", string.Empty);
    } // END FOR LOOP

    // check_submission carries across all three submission passes, while each counter names the
    // newest element of its own list.
    int CheckTakeDown = 0;
    int check_submission = 0, CheckGroundPunch = 0;

    for (int l = 0; l < Fighting_Styles_File.Ground_List.Count; l++)
    {
      if (Fighting_Styles_File.Ground_List[l].GetComponent<Moves>().TakeDownBool)
      {
        My_TakeDowns.Add(Instantiate(Fighting_Styles_File.Ground_List[l]));
        My_TakeDowns[CheckTakeDown].name = My_TakeDowns[CheckTakeDown].name.Replace("(Clone)", string.Empty);
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[CheckTakeDown].GetComponent<Moves>().Name))
        {
          int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[CheckTakeDown].GetComponent<Moves>().Name);
          My_TakeDowns[CheckTakeDown].GetComponent<Moves>().BaseDamage = My_TakeDowns[CheckTakeDown].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
        } //// END IF 
        else
        {
          // With no saved level, only DamageMultiplicator is applied: a BaseDamage of 20 becomes
          // 20 * 1.63125, about 32.6.
          My_TakeDowns[CheckTakeDown].GetComponent<Moves>().BaseDamage = My_TakeDowns[CheckTakeDown].GetComponent<Moves>().BaseDamage * DamageMultiplicator;
        } // END ELSE

        CheckTakeDown++;
      }
      if (Fighting_Styles_File.Ground_List[l].GetComponent<Moves>().SubmissionBool && Fighting_Styles_File.Ground_List[l].GetComponent<Moves>().Name == "Armbar")
      {

        My_Submissions.Add(Instantiate(Fighting_Styles_File.Ground_List[l]));
        My_Submissions[check_submission].name = My_Submissions[check_submission].name.Replace("(Clone)", string.Empty);
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[check_submission].GetComponent<Moves>().Name))
        {
          int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[check_submission].GetComponent<Moves>().Name);
          My_Submissions[check_submission].GetComponent<Moves>().BaseDamage = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator / 6f;
        }
        else
        {
          // With no saved level, a BaseDamage of 24 becomes 24 * 1.63125 / 6, about 6.53.
          My_Submissions[check_submission].GetComponent<Moves>().BaseDamage = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage * DamageMultiplicator / 6f;
        }
        if (!AIBOOL)
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().ArmbarDmg_P1 = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().ArmbarDmg_P2 = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage;
        }

        Player1TackleScript.SubmissionList.Add(1);
        check_submission++;
      }
      if (Fighting_Styles_File.Ground_List[l].GetComponent<Moves>().GroundPunchesBool)
      {
        // On this path ground strikes are cloned, but the clone's BaseDamage is still left
        // unchanged, and only the Tackle fields receive scaled values.
        My_GroundPunches.Add(Instantiate(Fighting_Styles_File.Ground_List[l]));
        My_GroundPunches[CheckGroundPunch].name = My_GroundPunches[CheckGroundPunch].name.Replace("(Clone)", string.Empty);

        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name))
        {
          int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name);

          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Ground Elbow Left")
          {
            Player1TackleScript.Damage_LeftElbow = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Ground Elbow Right")
          {
            Player1TackleScript.Damage_RightElbow = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Left Hammer")
          {
            Player1TackleScript.Damage_LeftGroundHammer = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Right Hammer")
          {
            Player1TackleScript.Damage_RightGroundHammer = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator;
          }
        }
        else
        {
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Ground Elbow Left")
          {
            // The fallback here is just BaseDamage * DamageMultiplicator, with no stat-total term.
            Player1TackleScript.Damage_LeftElbow = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Ground Elbow Right")
          {
            Player1TackleScript.Damage_RightElbow = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Left Hammer")
          {
            Player1TackleScript.Damage_LeftGroundHammer = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * DamageMultiplicator;
          }
          if (My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().Name == "Right Hammer")
          {
            Player1TackleScript.Damage_RightGroundHammer = My_GroundPunches[CheckGroundPunch].GetComponent<Moves>().BaseDamage * DamageMultiplicator;
          }
        }

        CheckGroundPunch++;


      }//END

    }//END FOR LOOP

    // This Kneebar pass runs after the first loop so the Kneebars follow every Armbar in
    // My_Submissions and SubmissionList.
    for (int l = 0; l < Fighting_Styles_File.Ground_List.Count; l++)
    {
      if (Fighting_Styles_File.Ground_List[l].GetComponent<Moves>().SubmissionBool && Fighting_Styles_File.Ground_List[l].GetComponent<Moves>().Name == "Kneebar")
      {


        My_Submissions.Add(Instantiate(Fighting_Styles_File.Ground_List[l]));
        My_Submissions[check_submission].name = My_Submissions[check_submission].name.Replace("(Clone)", string.Empty);
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[check_submission].GetComponent<Moves>().Name))
        {
          int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[check_submission].GetComponent<Moves>().Name);
          My_Submissions[check_submission].GetComponent<Moves>().BaseDamage = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator / 6f;
        }
        else
        {
          My_Submissions[check_submission].GetComponent<Moves>().BaseDamage = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage * DamageMultiplicator / 6f;
        }
        if (!AIBOOL)
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().KneeBarDmg_P1 = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().KneeBarDmg_P2 = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage;
        }

        Player1TackleScript.SubmissionList.Add(2);
        check_submission++;
      }
    } // END FOR LOOP

    // This Guitine pass comes last, giving code 3 and the final group in My_Submissions.
    for (int l = 0; l < Fighting_Styles_File.Ground_List.Count; l++)
    {
      if (Fighting_Styles_File.Ground_List[l].GetComponent<Moves>().SubmissionBool && Fighting_Styles_File.Ground_List[l].GetComponent<Moves>().Name == "Guitine")
      {
        My_Submissions.Add(Instantiate(Fighting_Styles_File.Ground_List[l]));
        My_Submissions[check_submission].name = My_Submissions[check_submission].name.Replace("(Clone)", string.Empty);
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[check_submission].GetComponent<Moves>().Name))
        {
          int i = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_Submissions[check_submission].GetComponent<Moves>().Name);
          My_Submissions[check_submission].GetComponent<Moves>().BaseDamage = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage * (1 + i / 6.666f) * DamageMultiplicator / 6f;
        }
        else
        {
          My_Submissions[check_submission].GetComponent<Moves>().BaseDamage = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage * DamageMultiplicator / 6f;
        }

        if (!AIBOOL)
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().GuitineDmg_P1 = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          CornerMiniGame_GO.GetComponent<CornerMiniGame>().GuitineDmg_P2 = My_Submissions[check_submission].GetComponent<Moves>().BaseDamage;
        }

        Player1TackleScript.SubmissionList.Add(3);

        check_submission++;

      }
    } // END FOR LOOP
    // Same 150-entry default table as in Load_CustomFighter, appended after whatever
    // AttackListDmg2 already holds.
    for (int i = 0; i < 150; i++)
    {
      if (i <= 12)
      {
        Player1InputScript.AttackListDmg2.Add(-50f * DamageMultiplicator);
      } // END IF
      else if (i <= 100)
      {
        Player1InputScript.AttackListDmg2.Add(-50f);
      }//END ELSE
      else
      {
        Player1InputScript.AttackListDmg2.Add(-50f);
      } // END ELSE
    }// END FOR LOOP
    // Only human loads shuffle here, so an AI load sends kick ids to SuperKicksF in Standup_List
    // order.
    if (!AIBOOL)
    {
      Fisher_Yates_CardDeck_Shuffle(My_Kicks);
    }

    for (int i = 0; i < My_Kicks.Count; i++)
    {
      Player1InputScript.SuperKicksF.Add(My_Kicks[i].GetComponent<Moves>().Attack_Int);
      // DamageMultiplicator is applied here because kick BaseDamage was scaled only by upgrade
      // level. A BaseDamage of 14.5 with a multiplier of 1.63125 stores about -23.65.
      Player1InputScript.AttackListDmg2[My_Kicks[i].GetComponent<Moves>().Attack_Int] = My_Kicks[i].GetComponent<Moves>().BaseDamage * DamageMultiplicator * -1; //PLAYER 1 ATTACK LIST
      var LoadImage = Resources.Load<Sprite>("MoveSprites/" + My_Kicks[i].GetComponent<Moves>().name);
      if (!AIBOOL)
      {
        player2HelathScript.KickImage.Add(LoadImage);
      }
    }
    // Human loads append a second shuffled pass, so each kick id and sprite appears twice, in two
    // independent orders.
    if (!AIBOOL)
    {
      Fisher_Yates_CardDeck_Shuffle(My_Kicks);
      for (int i = 0; i < My_Kicks.Count; i++)
      {
        Player1InputScript.SuperKicksF.Add(My_Kicks[i].GetComponent<Moves>().Attack_Int);
        Player1InputScript.AttackListDmg2[My_Kicks[i].GetComponent<Moves>().Attack_Int] = My_Kicks[i].GetComponent<Moves>().BaseDamage * DamageMultiplicator * -1; //PLAYER 1 ATTACK LIST
        var LoadImage = Resources.Load<Sprite>("MoveSprites/" + My_Kicks[i].GetComponent<Moves>().name);
        if (!AIBOOL)
        {
          player2HelathScript.KickImage.Add(LoadImage);
        }
      }
    }
    if (!AIBOOL)
    {
      Fisher_Yates_CardDeck_Shuffle(MY_Punches);
    }

    // Punches follow the kick pattern: the multiplier is applied at write time, and the second
    // pass is for human loads only.
    for (int i = 0; i < MY_Punches.Count; i++)
    {
      Player1InputScript.SuperPunchesF.Add(MY_Punches[i].GetComponent<Moves>().Attack_Int);
      Player1InputScript.AttackListDmg2[MY_Punches[i].GetComponent<Moves>().Attack_Int] = MY_Punches[i].GetComponent<Moves>().BaseDamage * DamageMultiplicator * -1; //PLAYER 1 ATTACK LIST
      var LoadImage = Resources.Load<Sprite>("MoveSprites/" + MY_Punches[i].GetComponent<Moves>().name);
      if (!AIBOOL)
      {
        player2HelathScript.PunchImage.Add(LoadImage);
      }
    }
    if (!AIBOOL)
    {
      Fisher_Yates_CardDeck_Shuffle(MY_Punches);
      for (int i = 0; i < MY_Punches.Count; i++)
      {
        Player1InputScript.SuperPunchesF.Add(MY_Punches[i].GetComponent<Moves>().Attack_Int);
        Player1InputScript.AttackListDmg2[MY_Punches[i].GetComponent<Moves>().Attack_Int] = MY_Punches[i].GetComponent<Moves>().BaseDamage * DamageMultiplicator * -1; //PLAYER 1 ATTACK LIST
        var LoadImage = Resources.Load<Sprite>("MoveSprites/" + MY_Punches[i].GetComponent<Moves>().name);
        if (!AIBOOL)
        {
          player2HelathScript.PunchImage.Add(LoadImage);
        }
      }
    }
    // PLAYER 1 ATTACK LIST

    for (int i = 0; i < My_TakeDowns.Count; i++)
    {
      // Takedown BaseDamage already includes DamageMultiplicator from the Ground_List pass, so it
      // is copied unchanged into the slot that matches its Name.
      if (My_TakeDowns[i].GetComponent<Moves>().Name == "Slam Takedown")
      {
        var LoadImage = Resources.Load<Sprite>("GroundSprites/" + My_TakeDowns[i].GetComponent<Moves>().name);
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[i].GetComponent<Moves>().Name))
        {
          Player1TackleScript.TakeDownDamageF[0] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          Player1TackleScript.TakeDownDamageF[0] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
        GetComponent<Controller>().TakeDownList.Add(1);
        if (!AIBOOL)
        {
          player2HelathScript.GroundImage.Add(LoadImage);
        }
      }
      if (My_TakeDowns[i].GetComponent<Moves>().Name == "Throw Takedown")
      {
        var LoadImage = Resources.Load<Sprite>("GroundSprites/" + My_TakeDowns[i].GetComponent<Moves>().name);
        GetComponent<Controller>().TakeDownList.Add(2);
        if (!AIBOOL)
        {
          player2HelathScript.GroundImage.Add(LoadImage);
        }
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[i].GetComponent<Moves>().Name))
        {
          int UpgradeLevel = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[i].GetComponent<Moves>().Name);
          Player1TackleScript.TakeDownDamageF[1] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          Player1TackleScript.TakeDownDamageF[1] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
      }
      if (My_TakeDowns[i].GetComponent<Moves>().Name == "Trip Takedown")
      {
        var LoadImage = Resources.Load<Sprite>("GroundSprites/" + My_TakeDowns[i].GetComponent<Moves>().name);
        GetComponent<Controller>().TakeDownList.Add(3);
        if (!AIBOOL)
        {
          player2HelathScript.GroundImage.Add(LoadImage);
        }
        if (ES2.Exists("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[i].GetComponent<Moves>().Name))
        {
          int UpgradeLevel = ES2.Load<int>("ALL_MY_MOVES" + Fighter_Script.Name + ".txt?tag=" + My_TakeDowns[i].GetComponent<Moves>().Name);
          Player1TackleScript.TakeDownDamageF[2] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
        else
        {
          Player1TackleScript.TakeDownDamageF[2] = My_TakeDowns[i].GetComponent<Moves>().BaseDamage;
        }
      }
    } // END TAKEDOWN LIST

    // Submission sprites are added in My_Submissions order, keeping SubmissionImage aligned with
    // the codes in SubmissionList.
    for (int i = 0; i < My_Submissions.Count; i++)
    {
      var LoadImage = Resources.Load<Sprite>("GroundSprites/" + My_Submissions[i].GetComponent<Moves>().name);
      if (!AIBOOL)
      {
        player2HelathScript.SubmissionImage.Add(LoadImage);
      }

    }
    // Destroys the catalogs. Stand-up moves on this path are separate clones and survive, while
    // the My_Clinch entries share the destroyed All_Moves instances.
    for (int i = 0; i < All_Moves.Count; i++)
    {
      Destroy(All_Moves[i]);
    }
    for (int i = 0; i < All_Moves_Ground.Count; i++)
    {
      Destroy(All_Moves_Ground[i]);
    }





  }
}
