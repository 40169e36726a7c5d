/*
 * Drives a career-mode fighter picker that shows one fighter model and its stats at a time. Start
 * copies the Player1GO anchor's pose into PortraitPos and fills Light_Weight_list from the custom
 * fighters on LoadCustomPlayers. LoadNewFighter then shows the fighter whose name is stored under
 * Current_Career_Fighter. CreatePlayer1 writes boosted stats into the UI, replaces the previous
 * model with a freshly textured one and picks a pose. The swipe methods move Player1Counter round
 * the list with wraparound and save the choice. Several methods use PreviousPlayer1GO, so a
 * fighter must have been created before they run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;

public class Career : MonoBehaviour {

    public GameObject Player1GO;
    public Text Player1Name;
    public Text Player1SurName;
    public Text Player1Name2;
    public Text Player1SurName2;
    public Text Player1Power;
    public Text Player1Health;
    public Text Player1Speed;
    public Text Player1Stamina;
    public Text Player1Defence;
    public Text Player1TotalStrength2;
    public Text Player1Country2;
    public Text CareerStage;
    public Text Player1TotalStrength;
    public Text Player1Style;
    public Image Player1FlagImage;

    /// <summary>
    /// Stats component of the fighter prefab now shown; CreatePlayer1 sets it, and the swipe
    /// methods read its Name afterwards to save the selection.
    /// </summary>
    public FighterStats Script_Prefab_Player1;

    /// <summary>
    /// Index into Light_Weight_list of the fighter now shown. It stays within 0 to Count-1 through
    /// wraparound in the swipe methods.
    /// </summary>
    public int Player1Counter;

    /// <summary>
    /// The model instance currently on screen. CreatePlayer1 destroys it before building the next
    /// one, and the camera/pose methods change its Animator.
    /// </summary>
    public GameObject PreviousPlayer1GO;

    /// <summary>
    /// Captures Player1GO's starting pose in Start, so Select_New_CareerFighter can move the anchor
    /// back there after it has been placed at SelectionPos.
    /// </summary>
    public GameObject PortraitPos;
    public GameObject SelectionPos;

    public List<GameObject> AllFighters = new List<GameObject>();

    /// <summary>
    /// Percentage boost saved per fighter with ES2, stacked on top of the permanent boost in
    /// CreatePlayer1.
    /// </summary>
    int Load_All_Boosts;

    public GameObject RecalcBoosts;

    int WeightClass_Counter;

    public Image Player1_WeightClassImage;

    /// <summary>
    /// Every custom fighter, whatever its weight class. All browsing indexes this list.
    /// </summary>
    public List<GameObject> Light_Weight_list = new List<GameObject>();
    public GameObject CareerSelectionGO;
    public GameObject BtnLeftSwipe;
    public GameObject BtnRightSwipe;
    public GameObject Main_CamGO;
    public GameObject Canvas_GO;

    void Start()
    {
        // Saved before anything moves the anchor; only the position and rotation are copied here,
        // while the scale comes from PortraitPos's own transform when it is restored.
        PortraitPos.transform.position = Player1GO.transform.position;
        PortraitPos.transform.eulerAngles = Player1GO.transform.eulerAngles;

        // Weight_Classes is run on each fighter's stats before the fighter is added, so its weight
        // class values are set before any display code reads them.
        for (int i = 0; i < GetComponent<LoadCustomPlayers>().All_MY_Avaible_CustomFighters.Count;i++)
        {
            FighterStats Stats = GetComponent<LoadCustomPlayers>().All_MY_Avaible_CustomFighters[i].GetComponent<FighterStats>();
            Stats.Weight_Classes();
            Light_Weight_list.Add(GetComponent<LoadCustomPlayers>().All_MY_Avaible_CustomFighters[i]);
        }

        // Runs after the list is filled, because LoadNewFighter looks up the saved fighter by name
        // in Light_Weight_list.
        LoadNewFighter();
    }
    public void LoadNewFighter()
    {

        // On first use nothing is stored, the empty string comes back, and the default fighter
        // name is both saved and used.
        string CurrentPlayer = ObscuredPrefs.GetString("Current_Career_Fighter");
        if (CurrentPlayer == string.Empty)
        {
            ObscuredPrefs.SetString("Current_Career_Fighter", "My_LW_Fighter");
            CurrentPlayer = "My_LW_Fighter";
        }
        if (CurrentPlayer == "My_LW_Fighter")
        {
            GetComponent<CareerSpecialAbillities>().CheckIfYourFighter();
        }

        // The prefab is loaded from Resources only to compute and log its weight class. The model
        // that is displayed comes from the list match below.
        GameObject PlayerGO = Resources.Load("Fighters/" + CurrentPlayer) as GameObject;
        PlayerGO.GetComponent<FighterStats>().Weight_Classes();
        Debug.Log("TEST" + PlayerGO.GetComponent<FighterStats>().WeightClassString);
        // Opening the screen always resets the stage swiper to the light-weight flag.
        GetComponent<CareerStageSwiping>().HeavyWeightBool = false;
        GetComponent<CareerStageSwiping>().MiddleWeightBool = false;
        GetComponent<CareerStageSwiping>().LightWeightBool = true;



        // Every entry whose Name matches gets built. If several match, the last one stays on
        // screen, because each CreatePlayer1 call destroys the model before it. If none match,
        // nothing is shown and Player1Counter keeps its old value.
        for (int i = 0; i < Light_Weight_list.Count; i++)
        {
            if (Light_Weight_list[i].GetComponent<FighterStats>().Name == CurrentPlayer)
            {
                Player1Counter = i;
                CreatePlayer1(Light_Weight_list[i], Player1GO);
            }
        }
    }
    /// <summary>
    /// Applies a fighter's saved look to a new model instance. Texture names are turned into
    /// Resources paths such as "Skins/" plus Skin_Name. Renderer.materials gives this renderer its
    /// own material instances, so the shared prefab materials are left unchanged.
    /// </summary>
    private void ChangeTextures(SkinnedMeshRenderer PlayerMesh, FighterStats Playerer_Script, GameObject PlayerGO)
    {
        PlayerMesh.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/" + Playerer_Script.Skin_Name) as Texture);
        PlayerMesh.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + Playerer_Script.NormalMap_Name) as Texture);
        PlayerMesh.materials[0].SetTexture("_Spec", Resources.Load("SpecularMap/" + Playerer_Script.SpecularMap_Name) as Texture);



        // An empty Tattoo_Name leaves the overlay slot as the prefab has it.
        if (Playerer_Script.Tattoo_Name != string.Empty)
        {
            PlayerMesh.materials[0].SetTexture("_Overlay_copy", Resources.Load("Tattoos/" + Playerer_Script.Tattoo_Name) as Texture);
        }


        // Blend shape slots 2, 3, 5 and 6 take the Fat, Muscle, Afrof and Chinesef values, and
        // only on the Base and BasePants meshes.
        if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == "BasePants")
        {
            PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, Playerer_Script.Fat);
            PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, Playerer_Script.Muscle);
            PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, Playerer_Script.Afrof);
            PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, Playerer_Script.Chinesef);
        }

        // An empty Prefab_MeshName takes this branch too. Material slot 1 gets the glove texture,
        // and the hair and beard are chosen among the children of the "Bip001 Head" bone.
        if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == string.Empty || Playerer_Script.Prefab_MeshName == "BasePants")
        {
            PlayerMesh.materials[1].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;
            Transform parent = PlayerGO.transform.FindDeepChild("Bip001 Head");
            foreach (Transform child in parent)
            {
                // The child named like Hair_Name is switched on and tinted. HairColorSwitch and
                // ColorSwitchFunc run first so that HairColorSetup holds the colour for the
                // current haircolor. The tint goes to a MeshRenderer, a SkinnedMeshRenderer or
                // both, whichever the child has.
                if (child.name == Playerer_Script.Hair_Name)
                {
                    child.gameObject.SetActive(true);
                    Playerer_Script.HairColorSwitch();
                    Playerer_Script.ColorSwitchFunc();
                    if (child.gameObject.GetComponent<MeshRenderer>())
                    {
                        child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;
                    }
                    if (child.gameObject.GetComponent<SkinnedMeshRenderer>())
                    {
                        child.gameObject.GetComponent<SkinnedMeshRenderer>().material.color = Playerer_Script.HairColorSetup;
                    }
                }
            }
            foreach (Transform child in parent)
            {
                // The beard is chosen the same way as the hair. "Beard Wood" also follows the
                // body's Fat blend shape so that it fits the face.
                if (child.name == Playerer_Script.Beard_Name)
                {
                    child.gameObject.SetActive(true);
                    Playerer_Script.HairColorSwitch();
                    Playerer_Script.ColorSwitchFunc();
                    if (child.gameObject.GetComponent<MeshRenderer>())
                    {
                        child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;
                    }
                    if (child.gameObject.GetComponent<SkinnedMeshRenderer>())
                    {
                        child.gameObject.GetComponent<SkinnedMeshRenderer>().material.color = Playerer_Script.HairColorSetup;
                        if (child.gameObject.name == "Beard Wood")
                        {
                            child.gameObject.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, Playerer_Script.Fat);
                        }
                    }
                }
            }
            PlayerMesh.materials[0].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;
        }
    }
    /// <summary>
    /// Builds the on-screen fighter and its stat panel from a list entry. Player_GO is the anchor
    /// the new model is placed on and parented under.
    /// </summary>
    private void CreatePlayer1(GameObject List_Player, GameObject Player_GO)
    {
        Script_Prefab_Player1 = List_Player.GetComponent<FighterStats>();
        // The permanent boost is a whole-number percentage stored per fighter name; a missing key
        // reads as 0.
        int Permanent_Boosts = ObscuredPrefs.GetInt("PermanentBoost" + Script_Prefab_Player1.Name);

        Player1Country2.text = Script_Prefab_Player1.CountryName;

        Script_Prefab_Player1.Fighting_Style();
        Player1Style.text = Script_Prefab_Player1.FightinStyle_String;

        if (Player1Name)
            Player1Name.text = Script_Prefab_Player1.ShownName;

        if (Player1SurName)
            Player1SurName.text = Script_Prefab_Player1.Surname;

        if (Player1Name)
            Player1Name2.text = Script_Prefab_Player1.ShownName;

        if (Player1SurName)
            Player1SurName2.text = Script_Prefab_Player1.Surname;
        //Load Boosts (none saved: 0, not the previously shown fighter's)
        Load_All_Boosts = 0;
        // The key has the form "<Name>.txt?tag=Boosts", one per fighter.
        if (ES2.Exists(Script_Prefab_Player1.Name + ".txt?tag=Boosts"))
        {
            Load_All_Boosts = ES2.Load<int>(Script_Prefab_Player1.Name + ".txt?tag=Boosts");

        }
        // Each stat is base plus base×permanent% plus base×saved%. For example, Health 80 with
        // boosts 10 and 5 gives 80 + 8 + 4 = 92. The "0" format rounds to a whole number.
        Player1Health.text = (Script_Prefab_Player1.Health + (Script_Prefab_Player1.Health * Permanent_Boosts) / 100f + (Script_Prefab_Player1.Health * Load_All_Boosts) / 100f).ToString("0");
        Player1Stamina.text = (Script_Prefab_Player1.Stamina + (Script_Prefab_Player1.Stamina * Permanent_Boosts) / 100f + (Script_Prefab_Player1.Stamina * Load_All_Boosts) / 100f).ToString("0");
        Player1Power.text = (Script_Prefab_Player1.Power + (Script_Prefab_Player1.Power * Permanent_Boosts) / 100f + (Script_Prefab_Player1.Power * Load_All_Boosts) / 100f).ToString("0");
        Player1Defence.text = (Script_Prefab_Player1.Defense + (Script_Prefab_Player1.Defense * Permanent_Boosts) / 100f + (Script_Prefab_Player1.Defense * Load_All_Boosts) / 100f).ToString("0");
        Player1Speed.text = (Script_Prefab_Player1.Speed + (Script_Prefab_Player1.Speed * Permanent_Boosts) / 100f + (Script_Prefab_Player1.Speed * Load_All_Boosts) / 100f).ToString("0");
        // The total applies both percentages once to the sum of the five base stats. For example,
        // a sum of 400 with boosts 10 and 5 gives 400 + 40 + 20 = 460.
        float TS = Script_Prefab_Player1.Health + Script_Prefab_Player1.Stamina + Script_Prefab_Player1.Power + Script_Prefab_Player1.Defense + Script_Prefab_Player1.Speed;
        TS = TS + (TS * Permanent_Boosts) / 100f + (TS * Load_All_Boosts) / 100f;
        Player1TotalStrength.text = (TS).ToString("0");
        Player1TotalStrength2.text = Player1TotalStrength.text;


        Player1TotalStrength.text = Player1TotalStrength.text;
        Player1FlagImage.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player1.CountryName);
        Script_Prefab_Player1.Weight_Classes();

        // Only one model is kept alive. The one shown before is destroyed before its replacement
        // is made.
        if (PreviousPlayer1GO)
        {
            Destroy(PreviousPlayer1GO);
        }
        // The mesh prefab is chosen by Prefab_MeshName and spawned at the anchor's position and
        // rotation.
        GameObject PlayerGO = Instantiate(Resources.Load("PrefabMeshes/" + Script_Prefab_Player1.Prefab_MeshName, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject;
        PreviousPlayer1GO = PlayerGO;
        // "Mesh" is searched for through the whole hierarchy. Its SkinnedMeshRenderer is the one
        // that gets textured.
        Transform Player1Mesh = PlayerGO.transform.FindDeepChild("Mesh");
        // Reference aspect for the scaling below. A 1920×1080 screen gives scale 10. A 2340×1080
        // screen gives 10 / 1.778 × 2.167 ≈ 12.19, so the model grows on wider screens.
        float AspectRatio = 1920f / 1080f;

        ChangeTextures(Player1Mesh.GetComponent<SkinnedMeshRenderer>(), Script_Prefab_Player1, PlayerGO);
        PlayerGO.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("PoseAnimator", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        PlayerGO.GetComponent<Animator>().enabled = true;
        PlayerGO.transform.SetParent(Player_GO.transform);
        // Switching the anchor off and on sends OnDisable/OnEnable through its hierarchy,
        // including the model just parented to it.
        Player_GO.SetActive(false);
        Player_GO.SetActive(true);
        // Stores the shown fighter under "Player1" for other code that reads this key.
        ObscuredPrefs.SetString("Player1", Script_Prefab_Player1.Name);
        // While the selection view is open the anchor is enlarged to 1.5. Otherwise it stays at 1.
        // The model's own scale is the same in both cases.
        if (CareerSelectionGO.activeSelf)
        {
            Player_GO.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            PlayerGO.transform.localScale = new Vector3(10f, 10f, 10f) / AspectRatio * ((float)Screen.width / (float)Screen.height);
        }
        else
        {
            Player_GO.transform.localScale = new Vector3(1f, 1f, 1f);
            PlayerGO.transform.localScale = new Vector3(10f, 10f, 10f) / AspectRatio * ((float)Screen.width / (float)Screen.height); ;
        }
        // The selection view plays the idle animation with root motion. The portrait view holds a
        // pose without root motion, matching Select_New_CareerFighter.
        if (CareerSelectionGO.activeSelf)
        {
            PlayerGO.GetComponent<Animator>().Play("KB_Idle_1");
            PlayerGO.GetComponent<Animator>().applyRootMotion = true;
        }
        else
        {
            PlayerGO.GetComponent<Animator>().Play("PoseAnimation");
            PlayerGO.GetComponent<Animator>().applyRootMotion = false;
        }
        StartCoroutine(Delay());

        // Boost figures are recomputed for the fighter now shown.
        RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
    }
    private IEnumerator Delay()
    {
        yield return new WaitForSeconds(0.25f);

    }
    /// <summary>
    /// Opens the selection view for weight class 0, 1 or 2 and raises the matching
    /// CareerStageSwiping flag. Any other value leaves all three flags false but still advances the
    /// fighter. The final Player1SwipeR always moves one step forward in Light_Weight_list, builds
    /// that fighter and saves it as the career fighter.
    /// </summary>
    public void ChangeWeightClass(int WeightClassInt)
    {
        GetComponent<CareerStageSwiping>().LightWeightBool = false;
        GetComponent<CareerStageSwiping>().MiddleWeightBool = false;
        GetComponent<CareerStageSwiping>().HeavyWeightBool = false;

        if (WeightClassInt == 0)
        {
            GetComponent<CareerStageSwiping>().LightWeightBool = true;
            BtnLeftSwipe.SetActive(true);
            BtnRightSwipe.SetActive(true);
            CareerSelectionGO.SetActive(true);
            Player1GO.transform.position = SelectionPos.transform.position;
            Player1GO.transform.eulerAngles = SelectionPos.transform.eulerAngles;
            Player1GO.transform.localScale = SelectionPos.transform.localScale;
            // PreviousPlayer1GO must already exist, so a fighter has to have been created first.
            PreviousPlayer1GO.GetComponent<Animator>().applyRootMotion = true;

            PreviousPlayer1GO.GetComponent<Animator>().Play("KB_Idle_1");
            Canvas_GO.GetComponent<Canvas>().worldCamera = Main_CamGO.GetComponent<Camera>();
        }
        if (WeightClassInt == 1)
        {
            GetComponent<CareerStageSwiping>().MiddleWeightBool = true;
            BtnLeftSwipe.SetActive(true);
            BtnRightSwipe.SetActive(true);
            CareerSelectionGO.SetActive(true);
            Player1GO.transform.position = SelectionPos.transform.position;
            Player1GO.transform.eulerAngles = SelectionPos.transform.eulerAngles;
            Player1GO.transform.localScale = SelectionPos.transform.localScale;

            PreviousPlayer1GO.GetComponent<Animator>().applyRootMotion = true;

            PreviousPlayer1GO.GetComponent<Animator>().Play("KB_Idle_1");
            Canvas_GO.GetComponent<Canvas>().worldCamera = Main_CamGO.GetComponent<Camera>();
        }

        if (WeightClassInt == 2)
        {
            GetComponent<CareerStageSwiping>().HeavyWeightBool = true;
            BtnLeftSwipe.SetActive(true);
            BtnRightSwipe.SetActive(true);
            CareerSelectionGO.SetActive(true);
            Player1GO.transform.position = SelectionPos.transform.position;
            Player1GO.transform.eulerAngles = SelectionPos.transform.eulerAngles;
            Player1GO.transform.localScale = SelectionPos.transform.localScale;

            // For heavy weight, root motion is switched on 0.25 s later by the coroutine rather
            // than at once, after the idle animation has started.
            StartCoroutine(DelayRootMotion());

            PreviousPlayer1GO.GetComponent<Animator>().Play("KB_Idle_1");
            Canvas_GO.GetComponent<Canvas>().worldCamera = Main_CamGO.GetComponent<Camera>();
        }
        Player1SwipeR();
    }

    /// <summary>
    /// Does the same as ChangeWeightClass(0): it resets to the light-weight flag, moves the anchor
    /// into selection pose and ends by swiping right one fighter.
    /// </summary>
    public void ShowCurrentFighter()
    {
        GetComponent<CareerStageSwiping>().LightWeightBool = false;
        GetComponent<CareerStageSwiping>().MiddleWeightBool = false;
        GetComponent<CareerStageSwiping>().HeavyWeightBool = false;

        GetComponent<CareerStageSwiping>().LightWeightBool = true;
        BtnLeftSwipe.SetActive(true);
        BtnRightSwipe.SetActive(true);
        CareerSelectionGO.SetActive(true);
        Player1GO.transform.position = SelectionPos.transform.position;
        Player1GO.transform.eulerAngles = SelectionPos.transform.eulerAngles;
        Player1GO.transform.localScale = SelectionPos.transform.localScale;
        PreviousPlayer1GO.GetComponent<Animator>().applyRootMotion = true;

        PreviousPlayer1GO.GetComponent<Animator>().Play("KB_Idle_1");
        Canvas_GO.GetComponent<Canvas>().worldCamera = Main_CamGO.GetComponent<Camera>();


        Player1SwipeR();
    }
    private IEnumerator DelayRootMotion()
    {
        yield return new WaitForSeconds(0.25f);
        PreviousPlayer1GO.GetComponent<Animator>().applyRootMotion = true;

    }
    /// <summary>
    /// Returns from the selection view to the portrait view. The canvas camera is cleared, the
    /// anchor is put back to the pose captured in Start, and the model goes back to the static pose
    /// without root motion.
    /// </summary>
    public void Select_New_CareerFighter()
    {
        Canvas_GO.GetComponent<Canvas>().worldCamera = null;
        Player1GO.transform.position = PortraitPos.transform.position;
        Player1GO.transform.eulerAngles = PortraitPos.transform.eulerAngles;
        Player1GO.transform.localScale = PortraitPos.transform.localScale;
        PreviousPlayer1GO.GetComponent<Animator>().Play("PoseAnimation");
        PreviousPlayer1GO.GetComponent<Animator>().applyRootMotion = false;
    }
    /// <summary>
    /// Steps back one fighter with wraparound, for example from 0 to Count-1, and rebuilds it.
    /// Unlike Player1SwipeL, it does not save the selection or reload stages.
    /// </summary>
    private void Check_WeightClass_Left(int Weight_C_Counter)
    {
        Player1Counter--;
        if (Player1Counter < 0)
        {
            Player1Counter = Light_Weight_list.Count - 1;
        }
        CreatePlayer1(Light_Weight_list[Player1Counter], Player1GO);
    }
    /// <summary>
    /// Steps forward one fighter with wraparound, for example from Count-1 to 0, and rebuilds it
    /// without saving the selection.
    /// </summary>
    private void Check_WeightClass_Right(int Weight_C_Counter)
    {
        Player1Counter++;
        if (Player1Counter > Light_Weight_list.Count-1)
        {
            Player1Counter = 0;
        }
        CreatePlayer1(Light_Weight_list[Player1Counter], Player1GO);
    }
    public void Player1SwipeL()
    {




        // With three fighters, index 0 wraps to 2. An empty list would make the index -1 and out
        // of range, so the list needs at least one entry.
        Player1Counter--;
        if (Player1Counter < 0)
        {
            Player1Counter = Light_Weight_list.Count - 1;
        }
        CreatePlayer1(Light_Weight_list[Player1Counter], Player1GO);
        // Saved after CreatePlayer1 so that Script_Prefab_Player1 already points at the new
        // fighter.
        ObscuredPrefs.SetString("Current_Career_Fighter", Script_Prefab_Player1.Name);
        RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();



        // Swiping left always reloads the stage data through CareerStageSwiping, with no check for
        // a saved career.
        GetComponent<CareerStageSwiping>().Load_On_Start();

    }

    public void Player1SwipeR()
    {





        // With three fighters, index 2 wraps to 0.
        Player1Counter++;
        if (Player1Counter > Light_Weight_list.Count-1)
        {
            Player1Counter = 0;
        }
        CreatePlayer1(Light_Weight_list[Player1Counter], Player1GO);

        RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();

        ObscuredPrefs.SetString("Current_Career_Fighter", Script_Prefab_Player1.Name);

        // The name just saved is read back and used to find that fighter's career save,
        // "<Name>Career.txt" with tag Career_Opponent_Stage0.
        string SetCurrentFighter = ObscuredPrefs.GetString("Current_Career_Fighter");
        // If the fighter has career stage data, only the stage display is reloaded. If not, the
        // whole Career scene is loaded again.
        if (ES2.Exists(SetCurrentFighter + "Career.txt?tag=Career_Opponent_Stage0"))
        {
            GetComponent<CareerStageSwiping>().Load_On_Start();
        }
        else
        {
            SceneManager.LoadScene("Career");
        }
    }

    /// <summary>
    /// Copies one saved custom fighter from "&lt;Player_SaveFileName&gt;.txt" into a prefab's
    /// FighterStats. Each field has its own ES2 tag.
    /// </summary>
    private void Load_Saved_PlayerStats_To_GO(GameObject PrefabGO, string Player_SaveFileName)
    {

        FighterStats Script = PrefabGO.GetComponent<FighterStats>();
        Script.Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Name");
        Script.ShownName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=ShownName");
        Script.Skin_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Skin_Name");
        Script.Surname = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Surname");
        Script.CountryName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=CountryName");
        Script.Prefab_MeshName = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Prefab_MeshName");
        Script.PantsBool = ES2.Load<bool>(Player_SaveFileName + ".txt?tag=PantsBool");
        Script.Shorts_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Shorts_Name");
        // The PantsBool just loaded is replaced: having a Shorts_Name means no pants, and an empty
        // one means pants.
        if (Script.Shorts_Name != string.Empty)
        {
            Script.PantsBool = false;
        }
        else
        {
            Script.PantsBool = true;
        }

        Script.Gloves_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Gloves_Name");
        // Hair colour is stored as the integer value of FighterStats.HairColor and cast back to
        // the enum.
        int ColorInt = ES2.Load<int>(Player_SaveFileName + ".txt?tag=ColorEnum");
        Script.haircolor = (FighterStats.HairColor)ColorInt;
        Script.NormalMap_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=NormalMap_Name");
        Script.SpecularMap_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=SpecularMap_Name");
        Script.Tattoo_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Tattoo_Name");
        Script.Hair_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Hair_Name");
        Script.Beard_Name = ES2.Load<string>(Player_SaveFileName + ".txt?tag=Beard_Name");
        Script.Height = ES2.Load<int>(Player_SaveFileName + ".txt?tag=Height");
        Script.Fat = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Fat");
        Script.Muscle = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Muscle");
        Script.Health = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Health");
        Script.Power = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Power");
        Script.Speed = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Speed");
        Script.Stamina = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Stamina");
        Script.Defense = ES2.Load<float>(Player_SaveFileName + ".txt?tag=Defense");
        Script.IdleFloat = ES2.Load<float>(Player_SaveFileName + ".txt?tag=IdleFloat");
        Script.WeightClassString = ES2.Load<string>(Player_SaveFileName + ".txt?tag=weightclass");
        Script.FightinStyle_String = ES2.Load<string>(Player_SaveFileName + ".txt?tag=fightingStyle");
        // Fighters loaded this way are always marked as QuickFight and YourFighter.
        Script.QuickFight = true;
        Script.YourFighter = true;
    }
}
