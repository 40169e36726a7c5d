/*
 * Signs the player in to the social platform from the main menu, shows their avatar, and reports
 * achievements and leaderboard scores from locally saved progress. Start restores an avatar URL
 * that loaded before and begins downloading it, then LoginDelay calls Login2 and TryLogin after
 * one second. A successful sign-in sets LoggedIN, runs Authenticate to save the player's name,
 * country and avatar URL, and marks LoadLevel as connected. The flag once is shared by TryLogin
 * and the avatar download: each download coroutine makes at most one attempt and sets it, and
 * while it stays true no later call starts a download. Achievements are checked only when
 * ShowAchivements runs after sign-in, and ShowLeaderBoard reports three scores before opening the
 * leaderboard UI.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Purchasing;
using GooglePlayGames;




public class MainGui : MonoBehaviour
{

    private const float FontSizeMult = 0.05f;

    public bool MultiPlayer_Scene;
    /// <summary>
    /// Avatar display; a failed sign-in hides it with zero alpha rather than deactivating it.
    /// </summary>
    public Image G_Play_Image;
    public GameObject LoginBtnGO;
    /// <summary>
    /// Optional; when assigned, its LoadLevel gets Connected_Bool raised after sign-in or after a
    /// good avatar download.
    /// </summary>
    public GameObject LoadLeveGO;

    /// <summary>
    /// Set on the first signed-in run of CheckAllAchievments, so each instance checks achievements
    /// only once.
    /// </summary>
    bool checkOnce;
    bool UpdatePicOnce;
    /// <summary>
    /// Shared gate for avatar downloads, set by TryLogin and by the download coroutine, cleared on
    /// failed sign-in.
    /// </summary>
    bool once;
    /// <summary>
    /// Set by Authenticate; the download coroutine's parameter of the same name shadows it.
    /// </summary>
    private string Avatar_URL;
    /// <summary>
    /// Accumulates frame time while the component is enabled.
    /// </summary>
    float TimerF;

    /// <summary>
    /// Last successfully downloaded avatar texture.
    /// </summary>
    private Texture2D MyAvatar;
    public bool LoggedIN;
    private bool ShowLeaderBordBool;


    private void Start()

    {


        // MyUrl is written only after a download succeeds, so this URL is one that loaded before.
        string SavedAvatarURL = ObscuredPrefs.GetString("MyUrl");
        if (SavedAvatarURL != string.Empty && SavedAvatarURL != null)
        {
            // Same file and tag that Authenticate later overwrites with the signed-in player's
            // URL.
            ES2.Save(SavedAvatarURL, "My_Multiplayer_Fighter.txt?tag=AvatarURL");
            StartCoroutine(Get_Other_Player_Image(SavedAvatarURL));
        }





        // Sign-in is attempted one second after Start, through Login2.
        StartCoroutine(LoginDelay());
    }

    IEnumerator LoginDelay()
    {
        // The two waits add up to one second.
        yield return new WaitForSeconds(.7f);

        yield return new WaitForSeconds(.3f);
        Login2();

    }

    /// <summary>
    /// Does nothing until sign-in has succeeded; if a report fails its flag stays 0, but checkOnce
    /// stops this instance from retrying.
    /// </summary>
    void CheckAllAchievments()
    {
        if (LoggedIN)
        {

            if (!checkOnce)
            {
                checkOnce = true;


                // The thresholds are cumulative: a stage of 130 passes all three checks in one
                // pass.
                if (ES2.Exists("My_LW_FighterCareer.txt?tag=CareerStage"))
                {
                    int loadLW = ES2.Load<int>("My_LW_FighterCareer.txt?tag=CareerStage");
                    if (loadLW >= 50)
                    {
                        // Each achievement has its own local flag; 0 means not confirmed, and only
                        // the success callback sets it to 1, so a confirmed one is not reported
                        // again.
                        if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQAQ") == 0)
                        {
                            Social.ReportProgress(GPGSIds.achievement_light_weight_challenge_20_stages, 100, (success) =>
                                {
                                    if (success)
                                        ObscuredPrefs.SetInt("CgkIufiHweIGEAIQAQ", 1);
                                });
                        }
                    }
                    if (loadLW >= 100)
                    {
                        if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQAg") == 0)
                        {
                            Social.ReportProgress(GPGSIds.achievement_light_weight_challenge_40_stages, 100, (success) =>
                                {
                                    if (success)
                                        ObscuredPrefs.SetInt("CgkIufiHweIGEAIQAg", 1);
                                });
                        }
                    }
                    if (loadLW >= 130)
                    {
                        if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQAw") == 0)
                        {
                            Social.ReportProgress(GPGSIds.achievement_light_weight_challenge_60_stages, 100, (success) =>
                                {
                                    if (success)
                                        ObscuredPrefs.SetInt("CgkIufiHweIGEAIQAw", 1);
                                });
                        }
                    }
                }

                // Same three-threshold pattern for the second career file.
                if (ES2.Exists("My_MW_FighterCareer.txt?tag=CareerStage"))
                {
                    int loadMW = ES2.Load<int>("My_MW_FighterCareer.txt?tag=CareerStage");
                    if (loadMW >= 50)
                    {
                        if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQBA") == 0)
                        {
                            Social.ReportProgress(GPGSIds.achievement_medium_weight_challenge_20_stages, 100, (success) =>
                                {
                                    if (success)
                                        ObscuredPrefs.SetInt("CgkIufiHweIGEAIQBA", 1);
                                });
                        }
                    }
                    if (loadMW >= 100)
                    {
                        if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQBQ") == 0)
                        {
                            Social.ReportProgress(GPGSIds.achievement_medium_weight_challenge_40_stages, 100, (success) =>
                                {
                                    if (success)
                                        ObscuredPrefs.SetInt("CgkIufiHweIGEAIQBQ", 1);
                                });
                        }
                    }
                    if (loadMW >= 130)
                    {
                        if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQBg") == 0)
                        {
                            Social.ReportProgress(GPGSIds.achievement_medium_weight_challenge_60_stages, 100, (success) =>
                                {
                                    if (success)
                                        ObscuredPrefs.SetInt("CgkIufiHweIGEAIQBg", 1);
                                });
                        }
                    }
                }

                // Tournament and boss completions count only when the stored value is exactly 1.
                int LW_TOURN = ObscuredPrefs.GetInt("Complete_Tournamnet_LW");
                if (LW_TOURN == 1)
                {
                    if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQBw") == 0)
                    {
                        Social.ReportProgress(GPGSIds.achievement_light_weight_tournament, 100, (success) =>
                            {
                                if (success)
                                    ObscuredPrefs.SetInt("CgkIufiHweIGEAIQBw", 1);
                            });
                    }
                }
                int MW_TOURN = ObscuredPrefs.GetInt("Complete_Tournamnet_MW");
                if (MW_TOURN == 1)
                {
                    if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQCA") == 0)
                    {
                        Social.ReportProgress(GPGSIds.achievement_medium_weight_tournament, 100, (success) =>
                            {
                                if (success)
                                    ObscuredPrefs.SetInt("CgkIufiHweIGEAIQCA", 1);
                            });
                    }
                }

                int Rumble_TOURN = ObscuredPrefs.GetInt("Complete_Tournamnet_Rumble");
                if (Rumble_TOURN == 1)
                {
                    if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQCQ") == 0)
                    {
                        Social.ReportProgress(GPGSIds.achievement_rumble_tournament, 100, (success) =>
                            {
                                if (success)
                                    ObscuredPrefs.SetInt("CgkIufiHweIGEAIQCQ", 1);
                            });
                    }
                }
                int Ligh_Clalenge_Done = ObscuredPrefs.GetInt("Complete_LW_Challenge");
                if (Ligh_Clalenge_Done == 1)
                {
                    if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQCg") == 0)
                    {
                        Social.ReportProgress(GPGSIds.achievement_light_weight_boss, 100, (success) =>
                            {
                                if (success)
                                    ObscuredPrefs.SetInt("CgkIufiHweIGEAIQCg", 1);
                            });
                    }
                }

                int MW_Challenge_Done = ObscuredPrefs.GetInt("Complete_MW_Challenge");
                if (MW_Challenge_Done == 1)
                {
                    if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQCw") == 0)
                    {
                        Social.ReportProgress(GPGSIds.achievement_medium_weight_boss, 100, (success) =>
                            {
                                if (success)
                                    ObscuredPrefs.SetInt("CgkIufiHweIGEAIQCw", 1);
                            });
                    }
                }

                int Rumble_Challenge_Done = ObscuredPrefs.GetInt("Complete_Rumble_Challenge");
                if (Rumble_Challenge_Done == 1)
                {
                    if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQDA") == 0)
                    {
                        Social.ReportProgress(GPGSIds.achievement_rumble_boss, 100, (success) =>
                            {
                                if (success)
                                    ObscuredPrefs.SetInt("CgkIufiHweIGEAIQDA", 1);
                            });
                    }
                }

                // For example, 30 wins pass the 10 and 25 checks but not 50.
                int Multiplayer_Wins = ObscuredPrefs.GetInt("MultiplayerWins");
                if (Multiplayer_Wins >= 10)
                {
                    if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQDQ") == 0)
                    {
                        Social.ReportProgress(GPGSIds.achievement_multiplayer_wins_10, 100, (success) =>
                            {
                                if (success)
                                    ObscuredPrefs.SetInt("CgkIufiHweIGEAIQDQ", 1);
                            });
                    }
                }
                if (Multiplayer_Wins >= 25)
                {
                    if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQDg") == 0)
                    {
                        Social.ReportProgress(GPGSIds.achievement_multiplayer_wins_25, 100, (success) =>
                            {
                                if (success)
                                    ObscuredPrefs.SetInt("CgkIufiHweIGEAIQDg", 1);
                            });
                    }
                }
                if (Multiplayer_Wins >= 50)
                {
                    if (ObscuredPrefs.GetInt("CgkIufiHweIGEAIQDw") == 0)
                    {
                        Social.ReportProgress(GPGSIds.achievement_multiplayer_wins_50, 100, (success) =>
                            {
                                if (success)
                                    ObscuredPrefs.SetInt("CgkIufiHweIGEAIQDw", 1);
                            });
                    }
                }
            }
        }



    }



    /// <summary>
    /// Authenticate's callback does all the work; nothing after this call waits for it.
    /// </summary>
    public void TryLogin()
    {

        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                // The platform picture may be null here; the sprite then stays as it was until the
                // avatar download sets one.
                Texture2D MyProfileData = Social.localUser.image;
                if (MyProfileData != null)
                {
                    // Uses the whole texture with a centered pivot.
                    G_Play_Image.sprite = Sprite.Create(MyProfileData, new Rect(0, 0, MyProfileData.width, MyProfileData.height), new Vector2(0.5f, 0.5f));
                    G_Play_Image.gameObject.SetActive(true);
                    G_Play_Image.color = Color.white;
                }
                LoggedIN = true;
                // Authenticate starts the signed-in avatar's download before once is set.
                Authenticate();
                once = true;
                if (LoadLeveGO)
                    LoadLeveGO.GetComponent<LoadLevel>().Connected_Bool = true;





            }
            else
            {
                // Clearing once lets a later avatar download run; the image object stays active
                // but transparent.
                once = false;
                G_Play_Image.color = new Color(1, 1, 1, 0);
            }
        });

    }

    public void SignOut()
    {
    }

    /// <summary>
    /// Retries sign-in with the same one-second delay that Start uses.
    /// </summary>
    public void SignInt()
    {
        StartCoroutine(LoginDelay());
    }

    void Update()
    {
        TimerF += Time.deltaTime;
    }

    #region AvatarURL

    /// <summary>
    /// Makes one download attempt when once is false, then sets once whatever the outcome.
    /// </summary>
    IEnumerator Get_Other_Player_Image(string Avatar_URL)
    {

        if (!once)
        {

            // once is checked only before a download starts, so setting it elsewhere during the
            // wait does not stop that download from being applied.
            while (!once)
            {
                if (!once)
                {
                    WWW www = new WWW(Avatar_URL);

                    // Wait until the download is done
                    yield return www;
                    // On error the image stays unchanged and MyUrl is not saved, yet once is still
                    // set, so no retry follows.
                    if (www.error == null)
                    {
                        MyAvatar = www.texture;
                        G_Play_Image.sprite = Sprite.Create(MyAvatar, new Rect(0, 0, MyAvatar.width, MyAvatar.height), new Vector2(0.5f, 0.5f));
                        G_Play_Image.gameObject.SetActive(true);
                        G_Play_Image.color = Color.white;
                        // Start relies on this being saved only after success.
                        ObscuredPrefs.SetString("MyUrl", Avatar_URL);
                        if (LoadLeveGO)
                            LoadLeveGO.GetComponent<LoadLevel>().Connected_Bool = true;

                    }
                    once = true;
                }
            }
        }
    }
    #endregion


    /// <summary>
    /// Safe to call before sign-in: CheckAllAchievments returns early and the UI is not shown.
    /// </summary>
    public void ShowAchivements()
    {
        CheckAllAchievments();
        if (LoggedIN)
            Social.ShowAchievementsUI();
    }

    /// <summary>
    /// Reports raw wins, a ratio-based score and a wins-based score, then opens the leaderboard UI.
    /// </summary>
    public void ShowLeaderBoard()
    {
        // Total wins go straight to the first leaderboard id.
        Social.ReportScore(ObscuredPrefs.GetInt("MultiplayerWins"), "CgkIufiHweIGEAIQEg", (bool success) =>
        {
        });


        int Wins = ObscuredPrefs.GetInt("MultiplayerWins");
        int Loses = ObscuredPrefs.GetInt("MultiplayerLooses");
        // Win percentage: 30 wins and 10 losses give 30 / 40 * 100 = 75.
        float Ratio = ((float)Wins / ((float)Wins + (float)Loses)) * 100;
        // (int)Ratio truncates before the multiply: 75 with 30 wins gives 75 * 30 / 2 = 1125, and
        // 66.7 would become 66.
        int RatioScore = ((int)Ratio * Wins) / 2;
        int daycycle = ObscuredPrefs.GetInt("MultiplayerEvent_diffuculty");
        // A missing or zero value counts as 1.
        if (daycycle == 0)
            daycycle = 1;
        int all_Matches = Wins + Loses;
        int prev_Mathces = ObscuredPrefs.GetInt("MultiplayerEvent_Started");
        // Defaults to 1 so the division below never divides by zero.
        if (prev_Mathces == 0)
            prev_Mathces = 1;
        // A float ratio: 3 / 2 is 1.5 and 1 / 4 is 0.25, which scale both scores below.
        float day_Cycles = (float)daycycle / prev_Mathces;
        // With a factor of 1.5, 1125 becomes 1687 after truncation.
        RatioScore = (int)(RatioScore * day_Cycles);
        // The ratio score and the wins score below go to the same leaderboard id.
        Social.ReportScore(RatioScore, "CgkIufiHweIGEAIQEA", (bool success) =>
        {
        });

        int WinsScore = ObscuredPrefs.GetInt("MultiplayerWins");

        // 25 points per win: 30 wins give 750, then 1125 with a factor of 1.5.
        WinsScore = WinsScore * 25;
        WinsScore = (int)(WinsScore * day_Cycles);
        Social.ReportScore(WinsScore, "CgkIufiHweIGEAIQEA", (bool success) =>
        {
        });




        Social.ShowLeaderboardUI();
    }

    /// <summary>
    /// Called from TryLogin after success; the cast needs Play Games as the active social platform,
    /// and throws otherwise.
    /// </summary>
    public void Authenticate()
    {
        // The multiplayer upload sends the signed-in player's name and the device's country code.
        ES2.Save(Social.localUser.userName, "My_Multiplayer_Fighter.txt?tag=GooglePlayName");
        ES2.Save(System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName, "My_Multiplayer_Fighter.txt?tag=CountryCode");
        // And the avatar URL, as Start does with a saved one; the download saves MyUrl.
        Avatar_URL = ((PlayGamesLocalUser)Social.localUser).AvatarURL;
        ES2.Save(Avatar_URL, "My_Multiplayer_Fighter.txt?tag=AvatarURL");
        // once is still false when TryLogin calls this, so the download starts.
        StartCoroutine(Get_Other_Player_Image(Avatar_URL));
    }

    /// <summary>
    /// Waits half a second before another sign-in attempt.
    /// </summary>
    IEnumerator DleayLoginAgain()
    {
        yield return new WaitForSeconds(.5f);
        Login2();
    }

    /// <summary>
    /// Entry point for the delayed sign-in, forwarding to TryLogin.
    /// </summary>
    public void Login2()
    {
        TryLogin();
    }

}
