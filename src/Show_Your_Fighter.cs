/*
 * Loads every fighter prefab from the Resources "Fighters" folder at start, remembers which ones
 * are flagged as the player's customizable light, middle and heavy fighter, then reads the saved
 * game mode through ES2 and acts on it. For the three weight-class challenges and the rumble
 * challenge it reads the saved fighter name, builds that fighter as Player 1 and then has the
 * Boosts component on RecalcBoosts recalculate. CreatePlayer1 instantiates the stats prefab only
 * long enough to read it, builds the visible mesh prefab under Player1GO, fills the flag and
 * weight-class images and stores the fighter name in ObscuredPrefs. ChangeTextures dresses that
 * mesh using the skin, map, glove, hair, beard and shorts names held by the stats component.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class Show_Your_Fighter : MonoBehaviour
{

    public GameObject Player1GO;
    public Image Player1WeightClassImage, Player1FlagImage;
    /// <summary>
    /// Start appends to this list, so any entries already set in the inspector stay in front of the
    /// loaded prefabs.
    /// </summary>
    public List<GameObject> AllFighters = new List<GameObject>();
    public FighterStats Script_Prefab_Player1;
    public int Player1Counter;
    /// <summary>
    /// PreviousPlayer1GO holds the mesh instance from the last CreatePlayer1 call, so the next call
    /// can destroy it before building a new one.
    /// </summary>
    public GameObject PreviousPlayer1GO, PreviousPlayer2GO;
    /// <summary>
    /// Start fills Light_Weight, Middle_Weight and Heavy_Weight; a slot whose flag no prefab
    /// carries keeps its inspector value.
    /// </summary>
    public GameObject Light_Weight, Middle_Weight, Heavy_Weight, RecalcBoosts;
    private int WeightClass_Counter;
    public Image Player1_WeightClassImage;

    void Start()
    {

        // Every asset in Resources/Fighters must be a GameObject prefab with a FighterStats
        // component, because the next loop reads its flags directly.
        Object[] Fighters = Resources.LoadAll("Fighters");

        for (int u = 0; u < Fighters.Length; u++)
        {
            AllFighters.Add(Fighters[u] as GameObject);
        }



        // If several prefabs carry the same flag, the one loaded last wins. A single prefab can
        // fill more than one slot.
        for (int i = 0; i < AllFighters.Count; i++)
        {
            FighterStats findclass = AllFighters[i].GetComponent<FighterStats>();

            if (findclass.Your_Customize_Fighter_LW)
            {
                Light_Weight = AllFighters[i];
            }

            if (findclass.Your_Customize_Fighter_MW)
            {
                Middle_Weight = AllFighters[i];
            }

            if (findclass.Your_Customize_Fighter_HW)
            {
                Heavy_Weight = AllFighters[i];
            }


        }

        // This is the same key that StartCareer.SaveGameMode writes.
        CheckGameMode(ES2.Load<string>("Current_GameMode.txt" + "?tag=" + "Name"));
    }


    /// <summary>
    /// A mode string that matches no case falls to default and creates no fighter. QuickFight only
    /// sets Player1Counter to 8.
    /// </summary>
    void CheckGameMode(string GameModeString)
    {
        switch (GameModeString)
        {
            case "QuickFight":
                Player1Counter = 8;
                break;

            case "LW_Challenge":

                // The saved name loads a prefab, and that prefab's FighterStats.Name is passed to
                // CreatePlayer1, which loads "Fighters/" + Name again. Each prefab's Name must
                // therefore match its file name in Resources/Fighters.
                string Name = ES2.Load<string>("MY_Challange_Lightweight.txt" + "?tag=" + "Name");

                GameObject PlayerToCreate_Obj = Resources.Load("Fighters/" + Name) as GameObject;
                CreatePlayer1(PlayerToCreate_Obj.GetComponent<FighterStats>().Name, Player1GO);
                // Runs only after CreatePlayer1 has finished, including its ObscuredPrefs write of
                // the Player1 name.
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();


                // The same save file keeps the opponent's name under the MyOpponent tag.
                string OpponentName = ES2.Load<string>("MY_Challange_Lightweight.txt" + "?tag=" + "MyOpponent");

                GameObject OpponentToCreate_Obj = Resources.Load("Fighters/" + OpponentName) as GameObject;


                break;

            case "MW_Challenge":

                // Same steps as the lightweight case, read from the middleweight save file.
                string MW_Name = ES2.Load<string>("MY_Challange_Middleweight.txt" + "?tag=" + "Name");

                GameObject MW_PlayerToCreate_Obj = Resources.Load("Fighters/" + MW_Name) as GameObject;
                CreatePlayer1(MW_PlayerToCreate_Obj.GetComponent<FighterStats>().Name, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();


                string MW_OpponentName = ES2.Load<string>("MY_Challange_Middleweight.txt" + "?tag=" + "MyOpponent");

                GameObject MW_OpponentToCreate_Obj = Resources.Load("Fighters/" + MW_OpponentName) as GameObject;


                break;

            case "HW_Challenge":

                // Same steps as the lightweight case, read from the heavyweight save file.
                string HW_Name = ES2.Load<string>("MY_Challange_Heavyweight.txt" + "?tag=" + "Name");

                GameObject HW_PlayerToCreate_Obj = Resources.Load("Fighters/" + HW_Name) as GameObject;
                CreatePlayer1(HW_PlayerToCreate_Obj.GetComponent<FighterStats>().Name, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();


                string HW_OpponentName = ES2.Load<string>("MY_Challange_Heavyweight.txt" + "?tag=" + "MyOpponent");

                GameObject HW_OpponentToCreate_Obj = Resources.Load("Fighters/" + HW_OpponentName) as GameObject;


                break;

            case "Rumble_Challenge":

                // Same steps as the lightweight case, read from the rumble save file.
                string R_Name = ES2.Load<string>("MY_Challange_Rumble.txt" + "?tag=" + "Name");

                GameObject R_PlayerToCreate_Obj = Resources.Load("Fighters/" + R_Name) as GameObject;
                CreatePlayer1(R_PlayerToCreate_Obj.GetComponent<FighterStats>().Name, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();


                string R_OpponentName = ES2.Load<string>("MY_Challange_Rumble.txt" + "?tag=" + "MyOpponent");

                GameObject R_OpponentToCreate_Obj = Resources.Load("Fighters/" + R_OpponentName) as GameObject;

                break;


            default:

                break;
        }
    }



    /// <summary>
    /// Reading materials gives this renderer its own material instances, so these textures do not
    /// alter the prefab's shared materials. Slot 0 always gets the diffuse, normal and specular
    /// maps. The rest runs only for the mesh names "Base", "BasePants" or empty.
    /// </summary>
    void ChangeTextures(SkinnedMeshRenderer PlayerMesh, FighterStats Playerer_Script, GameObject PlayerGO)
    {




        PlayerMesh.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/" + Playerer_Script.Skin_Name) as Texture);
        PlayerMesh.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + Playerer_Script.NormalMap_Name) as Texture);

        PlayerMesh.materials[0].SetTexture("_Spec", Resources.Load("SpecularMap/" + Playerer_Script.SpecularMap_Name) as Texture);


        if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == string.Empty || Playerer_Script.Prefab_MeshName == "BasePants")
        {

            PlayerMesh.materials[1].mainTexture = (Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture);

            Transform Head = TransformDeepChildExtension.FindDeepChild(PlayerGO.transform, "Bip001 Head");

            // Only direct children of the "Bip001 Head" bone are searched. HairColorSwitch and
            // ColorSwitchFunc are called before HairColorSetup is read, so the tint applied is
            // whatever those calls leave in it.
            foreach (Transform child in Head)
            {
                if (child.name == Playerer_Script.Hair_Name)
                {
                    child.gameObject.SetActive(true);


                    Playerer_Script.HairColorSwitch();
                    Playerer_Script.ColorSwitchFunc();

                    child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;

                }

            }

            // The beard search repeats the hair steps and reuses the same hair colour.
            foreach (Transform child in Head)
            {
                if (child.name == Playerer_Script.Beard_Name)
                {
                    child.gameObject.SetActive(true);

                    Playerer_Script.HairColorSwitch();
                    Playerer_Script.ColorSwitchFunc();

                    child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;

                }
            }

            // With PantsBool set, a non-empty Shorts_Name and a mesh that is not "BasePants", the
            // "Shorts" child is destroyed. With PantsBool clear, it is retextured from Clothes
            // instead. In either case the mesh must contain a "Shorts" child.
            if (Playerer_Script.PantsBool && (Playerer_Script.Shorts_Name != string.Empty) && Playerer_Script.Prefab_MeshName != "BasePants")
            {
                Transform Shorts = TransformDeepChildExtension.FindDeepChild(PlayerGO.transform, "Shorts");
                Destroy(Shorts.gameObject);
            }

            if (!Playerer_Script.PantsBool && Playerer_Script.Shorts_Name != string.Empty)
            {
                Transform Shorts2 = TransformDeepChildExtension.FindDeepChild(PlayerGO.transform, "Shorts");
                Shorts2.GetComponent<SkinnedMeshRenderer>().materials[0].mainTexture = (Resources.Load("Clothes/" + Playerer_Script.Shorts_Name) as Texture);
            }

            PlayerMesh.materials[0].mainTexture = (Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture);


        }


    }

    /// <summary>
    /// Player_GO gives both the position and rotation of the spawned objects and becomes the mesh's
    /// parent.
    /// </summary>
    void CreatePlayer1(string Player_To_Load, GameObject Player_GO)
    {
        // The stats prefab is instantiated only so its FighterStats can be read and its setup
        // methods run. It is destroyed at the end of this method.
        var fighter_prefab_obj = Instantiate(Resources.Load("Fighters/" + Player_To_Load, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject;
        Script_Prefab_Player1 = fighter_prefab_obj.GetComponent<FighterStats>();





        // X and Z stay at 30, while Y follows Height. For example, a Height of 182.5 gives about
        // 30, matching the other axes.
        float YScale = 0.16438356f * Script_Prefab_Player1.Height;
        Player_GO.transform.localScale = new Vector3(30f, YScale, 30f);


        Script_Prefab_Player1.Fighting_Style();

        //SET FLAG IMAGE
        Player1FlagImage.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player1.CountryName);

        //SET WEIGHT CLASS IMAGE
        Script_Prefab_Player1.Weight_Classes();
        // Weight_Classes runs just before WeightClassString is read to pick the sprite from
        // Resources/Weights.
        Player1WeightClassImage.sprite = Resources.Load<Sprite>("Weights/" + Script_Prefab_Player1.WeightClassString);
        // Both weight-class Image fields end up showing the same sprite.
        Player1_WeightClassImage.sprite = Player1WeightClassImage.sprite;



        // Destroying the last mesh keeps repeated calls to a single visible model.
        if (PreviousPlayer1GO)
        {
            Destroy(PreviousPlayer1GO);
        }

        // Prefab_MeshName picks this prefab and also decides the branch taken in ChangeTextures.
        var mesh_prefab_obj = Instantiate(Resources.Load("PrefabMeshes/" + Script_Prefab_Player1.Prefab_MeshName, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject;
        PreviousPlayer1GO = mesh_prefab_obj;

        var ThisMesh = TransformDeepChildExtension.FindDeepChild(mesh_prefab_obj.transform, "Mesh");



        // Scale grows with the screen aspect and is 30 at exactly 16:9. At 4:3 it works out to 30
        // / 1.778 × 1.333 = 22.5 on each axis.
        float MaxRatio = (16.0f / 9.0f);
        float YourRatio = (float)Screen.width / (float)Screen.height;

        Vector3 MyScaleVector = new Vector3(30f, 30f, 30f);

        // This is set before SetParent, which keeps world scale by default, so Unity then
        // recomputes the local scale against Player_GO's (30, YScale, 30).
        mesh_prefab_obj.transform.localScale = (MyScaleVector / MaxRatio) * YourRatio;


        ChangeTextures(ThisMesh.GetComponent<SkinnedMeshRenderer>(), Script_Prefab_Player1, mesh_prefab_obj);


        mesh_prefab_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("SelectionAnimP1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;

        mesh_prefab_obj.GetComponent<Animator>().enabled = true;

        mesh_prefab_obj.transform.SetParent(Player_GO.transform);

        // Player_GO's Animator is rebound after the mesh becomes its child. The object is then
        // switched off and on, which re-runs OnDisable and OnEnable on it and its children.
        Player_GO.GetComponent<Animator>().Rebind();

        Player_GO.SetActive(false);
        Player_GO.SetActive(true);

        // The fighter name is stored under the ObscuredPrefs key "Player1".
        ObscuredPrefs.SetString("Player1", Script_Prefab_Player1.Name);

        Destroy(fighter_prefab_obj);

    }


}
