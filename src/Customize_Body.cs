/*
 * Lets a player restyle a fighter model and stores each choice through ES2 under a per-fighter
 * save file. Start loads the skin, normal-map and tattoo prefabs from Resources and builds the
 * name lists the player may cycle through. It then calls RefreshAll, which picks the save file
 * from ObscuredPrefs or the multiplayer flag and applies the saved look through LoadMySavedPlayer.
 * The switch methods and the weight and height handlers each change one part of the look on the
 * mesh at once and write it back under that same file name. Each of them uses the KB mesh and
 * object when Fighter_File_Name is My_LW_Fighter and the MT ones otherwise, so RefreshAll has to
 * run before any of them.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


public class Customize_Body : MonoBehaviour
{
    /// <summary>
    /// When true, RefreshAll skips the fighter index and always uses the multiplayer save file.
    /// </summary>
    public bool MultiplayerBool;

    private Object[] SkinObjects;
    /// <summary>
    /// Every GameObject found under Resources/SkinsPrefab, in load order.
    /// </summary>
    public List<GameObject> AllSkins = new List<GameObject>();
    /// <summary>
    /// Names (SkinScript.NameString) the player can cycle through with SwitchSkin, in the same
    /// order as AllSkins.
    /// </summary>
    public List<string> AvaibleSkins = new List<string>();

    /// <summary>
    /// Base name of the ES2 save file, set in RefreshAll. Each key appends ".txt" and a tag to it,
    /// and its value decides between the KB and MT meshes.
    /// </summary>
    public string Fighter_File_Name;

    /// <summary>
    /// Used only for My_LW_Fighter; every other save file drives PlayerMesh_MT.
    /// </summary>
    public SkinnedMeshRenderer PlayerMesh_KB;
    public SkinnedMeshRenderer PlayerMesh_MT;
  

    private Object[] BodyNormalObjects;
    public List<GameObject> AllBodyNormals = new List<GameObject>();
    public List<string> AvaibleNormals = new List<string>();

    private Object[] TattoosObject;
    public List<GameObject> AllTattoos = new List<GameObject>();
    /// <summary>
    /// Can hold a name twice (see Start), and then that tattoo appears twice in the Change_Tattoos
    /// cycle.
    /// </summary>
    public List<string> AvaibleTattoos = new List<string>();

    /// <summary>
    /// Normal map name read at load. The weight handlers put it back whenever the body is not thin
    /// enough for "Body normal 3".
    /// </summary>
    private string NormalMapName;
    /// <summary>
    /// These counters start at 0 and are never set from the saved choice, so each cycle starts from
    /// the start of its list rather than from the loaded look.
    /// </summary>
    private int Skins_Counter;
    private int Body_Normal_Counter;
    private int TattoosCounter;

    public GameObject BodySlider;

    /// <summary>
    /// These flags select the height range in the height handlers, and MiddleweightBool also limits
    /// weight. If more than one is set, the later check wins, in the order light, middle, heavy.
    /// </summary>
    public bool Lightweightbool;
    public bool MiddleweightBool;
    public bool HeavyweightBool;


    public GameObject Body_Height_Slider;

    public GameObject Player_KB_GO;
    public GameObject Player_MT_GO;


    /// <summary>
    /// Height value from the slider, 195 at slider 0. It is saved as an int.
    /// </summary>
    private float cm_height2;
    /// <summary>
    /// Per-axis scale before the factor of 15 is applied.
    /// </summary>
    private float heightF2;


    void Start()
    {
     

        // The `as GameObject` cast below gives null for any asset in the folder that is not a
        // GameObject.
        SkinObjects = Resources.LoadAll("SkinsPrefab");

        for (var i = 0; i < SkinObjects.Length; i++)
        {
            AllSkins.Add(SkinObjects[i] as GameObject);

        }


        // Only prefabs flagged AvaibleByStart are offered from the beginning.
        for (int i = 0; i < AllSkins.Count; i++)
        {
            if (AllSkins[i].GetComponent<SkinScript>().AvaibleByStart)
            {
                AvaibleSkins.Add(AllSkins[i].GetComponent<SkinScript>().NameString);
            }
        }



        BodyNormalObjects = Resources.LoadAll("NormalMapPrefab");

        for (var i = 0; i < BodyNormalObjects.Length; i++)
        {
            AllBodyNormals.Add(BodyNormalObjects[i] as GameObject);

        }

        for (int i = 0; i < AllBodyNormals.Count; i++)
        {

            if (AllBodyNormals[i].GetComponent<SkinScript>().AvaibleByStart)
            {
                AvaibleNormals.Add(AllBodyNormals[i].GetComponent<SkinScript>().NameString);
            }
        }

        TattoosObject = Resources.LoadAll("TattoosPrefab");

        for (var i = 0; i < TattoosObject.Length; i++)
        {
            AllTattoos.Add(TattoosObject[i] as GameObject);

        }

        for (int i = 0; i < AllTattoos.Count; i++)
        {
            if (AllTattoos[i].GetComponent<SkinScript>().AvaibleByStart)
            {
                AvaibleTattoos.Add(AllTattoos[i].GetComponent<SkinScript>().NameString);
            }

            // Tattoos unlocked later are recorded in ALL_MY_TATTOO.txt under one tag per tattoo
            // name, and an entry counts only if its stored string equals that name. A tattoo that
            // is both available by start and saved is added twice.
            if (ES2.Exists("ALL_MY_TATTOO.txt?tag="+AllTattoos[i].GetComponent<SkinScript>().NameString))
            {
                string Tat_String = ES2.Load<string>("ALL_MY_TATTOO.txt?tag="+AllTattoos[i].GetComponent<SkinScript>().NameString);
                if (Tat_String == AllTattoos[i].GetComponent<SkinScript>().NameString)
                {
                    AvaibleTattoos.Add(AllTattoos[i].GetComponent<SkinScript>().NameString);
                }
            }
        }

        // Applies the saved look once all three lists are filled.
        RefreshAll();

    }


    public void RefreshAll()
    {
        // Values 0, 1 and 2 select the three single-player save files. Any other value loads
        // nothing and leaves Fighter_File_Name as it was.
        int Current_Fighter = ObscuredPrefs.GetInt("Current_Custom_Fighter");

        if (!MultiplayerBool)
        {
            if(Current_Fighter == 0)
            {
                Fighter_File_Name = "My_LW_Fighter";
                LoadMySavedPlayer("My_LW_Fighter");
            }
            if(Current_Fighter == 1)
            {
                Fighter_File_Name = "My_MW_Fighter";
                LoadMySavedPlayer("My_MW_Fighter");
            }
            if(Current_Fighter == 2)
            {
                Fighter_File_Name = "My_HW_Fighter";
                LoadMySavedPlayer("My_HW_Fighter");
            }
        }
        else
        {
            Fighter_File_Name = "My_Multiplayer_Fighter";
            LoadMySavedPlayer("My_Multiplayer_Fighter");
        }
    }


    void LoadMySavedPlayer (string SaveFileName)
    {
       
        // When the save file is missing nothing is applied, so the meshes keep their scene
        // textures, shapes and scale.
        if(ES2.Exists(SaveFileName + ".txt")==true)
        {

            // These first reads build keys from SaveFileName and the later ones from
            // Fighter_File_Name; RefreshAll passes the same string for both.
            string LoadSkinName = ES2.Load<string>(SaveFileName+".txt?tag=Skin_Name");
            NormalMapName = ES2.Load<string>(SaveFileName + ".txt?tag=NormalMap_Name");
           

            if (Fighter_File_Name == "My_LW_Fighter")
            {
                PlayerMesh_KB.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/" + LoadSkinName) as Texture);
                PlayerMesh_KB.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + NormalMapName) as Texture);
                // The specular map is fixed; only the diffuse and normal textures come from the
                // save.
                PlayerMesh_KB.materials[0].SetTexture("_Spec", Resources.Load("SpecularMap/Spec") as Texture);
            }
            else
            {
                PlayerMesh_MT.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/" + LoadSkinName) as Texture);
                PlayerMesh_MT.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + NormalMapName) as Texture);
                PlayerMesh_MT.materials[0].SetTexture("_Spec", Resources.Load("SpecularMap/Spec") as Texture);
            }



            // SwitchSkin saves Afro and Chinese together, so only the Afro tag is checked. A file
            // saved before any skin switch leaves blend shapes 5 and 6 as they are.
            if (ES2.Exists(SaveFileName+".txt?tag=Afro")==true)
            {
                float Afro_Value = ES2.Load<float>(SaveFileName+".txt?tag=Afro");
                float Chinese_Value = ES2.Load<float>(SaveFileName + ".txt?tag=Chinese");

                if (Fighter_File_Name == "My_LW_Fighter")
                {
                    PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, Afro_Value);
                    PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, Chinese_Value);
                }
                else
                {
                    PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, Afro_Value);
                    PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, Chinese_Value);
                }
            }
          
            // Fat and muscle go to blend shapes 2 and 3, the same indices the weight handlers
            // write.
            float FatValue = ES2.Load<float>(Fighter_File_Name + ".txt?tag=Fat");
            float MuscleValue = ES2.Load<float>(Fighter_File_Name + ".txt?tag=Muscle");

            if (Fighter_File_Name == "My_LW_Fighter")
            {
                PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, FatValue);
                PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, MuscleValue);
            }
            else
            {
                PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, FatValue);
                PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, MuscleValue);
            }
          
            int Height_Value = ES2.Load<int>(Fighter_File_Name + ".txt?tag=Height");

            // Worked example: Height 195 gives SetValue ≈ 1.0685 and a scale ≈ 16.03 on each axis,
            // while 180 gives ≈ 0.9863 and ≈ 14.79.
            float SetValue = 0.005479452f * Height_Value;
            heightF2 = 195;

            if (Fighter_File_Name == "My_LW_Fighter")
            {
                Player_KB_GO.transform.localScale = new Vector3(15 * SetValue, 15 * SetValue, 15 * SetValue);
            }
            else
            {
                Player_MT_GO.transform.localScale = new Vector3(15 * SetValue, 15 * SetValue, 15 * SetValue);
            }


            string TattooName = ES2.Load<string>(Fighter_File_Name + ".txt?tag=Tattoo_Name");
          

            if (Fighter_File_Name == "My_LW_Fighter")
            {
                // The tattoo occupies the "_Overlay_copy" slot, the same slot Change_Tattoos
                // writes.
                PlayerMesh_KB.materials[0].SetTexture("_Overlay_copy", Resources.Load("Tattoos/" + TattooName) as Texture);
            }
            else
            {
                PlayerMesh_MT.materials[0].SetTexture("_Overlay_copy", Resources.Load("Tattoos/" + TattooName) as Texture);
            }
        }
    }


    public void SwitchSkin ()
    {
        // The counter is incremented before use, so with three names successive presses show index
        // 1, 2, 0, 1 and so on. With an empty list the wrap sets 0 and the index below throws.
        Skins_Counter++;

        if (Skins_Counter > AvaibleSkins.Count - 1)
        {
            Skins_Counter = 0;
        }


        if (Fighter_File_Name == "My_LW_Fighter")
        {
            PlayerMesh_KB.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/" + AvaibleSkins[Skins_Counter]) as Texture);
        }
        else
        {
            PlayerMesh_MT.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/" + AvaibleSkins[Skins_Counter]) as Texture);
        }

        // Only the name is saved; LoadMySavedPlayer resolves it again under Resources/Skins.
        ES2.Save(AvaibleSkins[Skins_Counter],Fighter_File_Name+".txt?tag=Skin_Name");

        // The prefab of the same name under SkinsPrefab supplies the Afro and Chinese shape
        // weights. They are saved so LoadMySavedPlayer finds the Afro tag and restores both.
        var SkinPrefab = Resources.Load("SkinsPrefab/" + AvaibleSkins[Skins_Counter]) as GameObject;

       ES2.Save(SkinPrefab.GetComponent<SkinScript>().Afrof,Fighter_File_Name + ".txt?tag=Afro");
       ES2.Save(SkinPrefab.GetComponent<SkinScript>().Chinesef, Fighter_File_Name + ".txt?tag=Chinese");

        if (Fighter_File_Name == "My_LW_Fighter")
        {
            PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, SkinPrefab.GetComponent<SkinScript>().Afrof);
            PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, SkinPrefab.GetComponent<SkinScript>().Chinesef);
        }
        else
        {
            PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5,SkinPrefab.GetComponent<SkinScript>().Afrof);
            PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, SkinPrefab.GetComponent<SkinScript>().Chinesef);
        }
    }



    public void Switch_Body_Normal ()
    {
        // Wraps the same way as SwitchSkin: increment first, then return to 0 past the last name.
        Body_Normal_Counter ++;

        if (Body_Normal_Counter > AvaibleNormals.Count - 1)
        {
            Body_Normal_Counter = 0;
        }



        if (Fighter_File_Name == "My_LW_Fighter")
        {
            PlayerMesh_KB.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + AvaibleNormals[Body_Normal_Counter]) as Texture);
        }
        else
        {
            PlayerMesh_MT.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + AvaibleNormals[Body_Normal_Counter]) as Texture);
        }

        // This saves the tag but leaves NormalMapName as it is, so the weight handlers keep
        // restoring the name read at load until RefreshAll runs again.
        ES2.Save(AvaibleNormals[Body_Normal_Counter], Fighter_File_Name + ".txt?tag=NormalMap_Name");

    }

    public void Change_Tattoos ()
    {
        // Same increment-then-wrap cycle as SwitchSkin, over AvaibleTattoos.
        TattoosCounter ++;

        if (TattoosCounter > AvaibleTattoos.Count -1)
        {
            TattoosCounter = 0;
        }



        if (Fighter_File_Name == "My_LW_Fighter")
        {
            PlayerMesh_KB.materials[0].SetTexture("_Overlay_copy", Resources.Load("Tattoos/" + AvaibleTattoos[TattoosCounter]) as Texture);
        }
        else
        {
            PlayerMesh_MT.materials[0].SetTexture("_Overlay_copy", Resources.Load("Tattoos/" + AvaibleTattoos[TattoosCounter]) as Texture);
        }

        ES2.Save(AvaibleTattoos[TattoosCounter], Fighter_File_Name + ".txt?tag=Tattoo_Name");

    }



    /// <summary>
    /// Maps the scrollbar's 0..1 value to either fat (shape 2) or muscle (shape 3) and zeroes the
    /// other. Below 0.5, fat = (0.5 − value) × 200; from 0.5 up, muscle = (value − 0.5) × 200. Each
    /// ranges 0..100, so 0.2 gives fat 60 and 0.8 gives muscle 60.
    /// </summary>
    public void Body_Weight ()
    {
        float Value = BodySlider.GetComponent<Scrollbar>().value;


        if (Value < 0.5)
        {
           float SetV = Value - 0.5f;


            if (Fighter_File_Name == "My_LW_Fighter")
            {

                // A value below 0.25 (SetV < −0.25) swaps in "Body normal 3". For example, 0.2
                // gives SetV −0.3 and that map; 0.3 restores the saved one.
                if (SetV < -0.25f)
                {
                    PlayerMesh_KB.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/Body normal 3") as Texture);
                }
                else
                {
                    PlayerMesh_KB.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + NormalMapName) as Texture);
                }

                PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, SetV * - 200f);
                PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, 0f);


            }
            else
            {
                if (SetV < -0.25f)
                {
                    PlayerMesh_MT.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/Body normal 3") as Texture);
                }
                else
                {
                    PlayerMesh_MT.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + NormalMapName) as Texture);
                }

                PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, SetV * - 200f);
                PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, 0f);

            }
          
         

           // Only the shape weights are saved, not the swapped normal map.
           ES2.Save(SetV*-200,Fighter_File_Name + ".txt?tag=Fat");
           ES2.Save(0f,Fighter_File_Name + ".txt?tag=Muscle");
        }


        // Exactly 0.5 lands here with both fat and muscle at 0.
        if (Value >= 0.5f)
        {
           float SetV = Value - 0.5f;

            if (Fighter_File_Name == "My_LW_Fighter")
            {
                PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, 0f);
                PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, SetV * 200f);
            }
            else
            {
                PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, 0f);
                PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, SetV * 200f);
            }
      
        
       
            ES2.Save(0f, Fighter_File_Name + ".txt?tag=Fat");
            ES2.Save(SetV * 200, Fighter_File_Name + ".txt?tag=Muscle");
        }

    }


    /// <summary>
    /// Same mapping as Body_Weight, but the value is passed in, and MiddleweightBool limits the
    /// offset to ±0.25, so fat and muscle stay within 0..50.
    /// </summary>
    public void Body_Weight_New (float Bodyweight)
    {
        float Value = Bodyweight;


        if (Value < 0.5)
        {
            float SetV = Value - 0.5f;

            if (MiddleweightBool)
            {
                // With MiddleweightBool, SetV can no longer be below −0.25 after this, so the
                // check below keeps the saved normal map.
                if (SetV < -0.25f)
                {
                    SetV = -0.25f;
                }
            }


            if (Fighter_File_Name == "My_LW_Fighter")
            {

                if (SetV < -0.25f)
                {
                    PlayerMesh_KB.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/Body normal 3") as Texture);
                }
                else
                {
                    PlayerMesh_KB.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + NormalMapName) as Texture);
                }

                PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, SetV * -200f);
                PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, 0f);


            }
            else
            {
                if (SetV < -0.25f)
                {
                    PlayerMesh_MT.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/Body normal 3") as Texture);
                }
                else
                {
                    PlayerMesh_MT.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + NormalMapName) as Texture);
                }

                PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, SetV * -200f);
                PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, 0f);

            }

            ES2.Save(SetV * -200, Fighter_File_Name + ".txt?tag=Fat");
            ES2.Save(0f, Fighter_File_Name + ".txt?tag=Muscle");
        }


        // Shares the 0.5 boundary with the branch above, so 0.5 gives muscle 0.
        if (Value >= 0.5f)
        {
            float SetV = Value - 0.5f;

            if (MiddleweightBool)
            {
                if (SetV > 0.25f)
                {
                    SetV = 0.25f;
                }
            }


            if (Fighter_File_Name == "My_LW_Fighter")
            {
                PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, 0f);
                PlayerMesh_KB.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, SetV * 200f);
            }
            else
            {
                PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(2, 0f);
                PlayerMesh_MT.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(3, SetV * 200f);
            }



            ES2.Save(0f, Fighter_File_Name + ".txt?tag=Fat");
            ES2.Save(SetV * 200, Fighter_File_Name + ".txt?tag=Muscle");
        }


    }


    /// <summary>
    /// Turns the scrollbar's 0..1 value into a height: 195 at 0, falling to 185 for light or heavy
    /// and to 175 for middle. It then scales the model by 15 × 0.005479452 × height on every axis.
    /// For example, middle at 0.5 gives 185, a factor ≈ 1.0137 and a scale ≈ 15.21.
    /// </summary>
    public void Body_Height ()
    {
        float Value = Body_Height_Slider.GetComponent<Scrollbar>().value;


        // If none of the flags is set, the height from the previous call is reused.
        if (Lightweightbool)
        {
            cm_height2 = 195 - Value * 10;
        }

        if (MiddleweightBool)
        {
            cm_height2 = 195 - Value * 20;
        }

        if (HeavyweightBool)
        {
            cm_height2 = 195 - Value*10;
        }

  


        if (heightF2 > 195)
        {
           heightF2 = 195;
        }
        if (heightF2 < 170)
        {
            heightF2 = 170;
        }


        heightF2 = 0.005479452f * cm_height2;

        if (Fighter_File_Name == "My_LW_Fighter")
        {
            Player_KB_GO.transform.localScale = new Vector3(15 * heightF2, 15 * heightF2, 15 * heightF2);
        }
        else
        {
            Player_MT_GO.transform.localScale = new Vector3(15 * heightF2, 15 * heightF2, 15 * heightF2);
        }
 

         // The cast truncates, so 190.05 is saved as 190. LoadMySavedPlayer reads it back as an
         // int.
         ES2.Save((int)cm_height2,Fighter_File_Name + ".txt?tag=Height");
    }


    /// <summary>
    /// Same as Body_Height with the value passed in, except the light range is 15 here, so 195
    /// falls to 180.
    /// </summary>
    public void Body_Height_Changing (float Value)
    {
        float SetValue = Value;


        if (Lightweightbool)
        {
            cm_height2 = 195 - SetValue * 15;
        }

        if (MiddleweightBool)
        {
            cm_height2 = 195 - SetValue * 20;
        }

        if (HeavyweightBool)
        {
            cm_height2 = 195 - SetValue * 10;
        }




        if (heightF2 > 195)
        {
            heightF2 = 195;
        }
        if (heightF2 < 170)
        {
            heightF2 = 170;
        }


        heightF2 = 0.005479452f * cm_height2;

        if (Fighter_File_Name == "My_LW_Fighter")
        {
            Player_KB_GO.transform.localScale = new Vector3(15 * heightF2, 15 * heightF2, 15 * heightF2);
        }
        else
        {
            Player_MT_GO.transform.localScale = new Vector3(15 * heightF2, 15 * heightF2, 15 * heightF2);
        }


        // Example: light at 0.33 gives 195 − 4.95 = 190.05, saved as 190.
        ES2.Save((int)cm_height2, Fighter_File_Name + ".txt?tag=Height");
    }

}
