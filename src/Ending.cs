using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// On the game-logic object. HealthScript (KO, TKO, submission) and WinningByPoints (decision) set
/// the flags of the ending and call StartEndScene with the last attack: the announcer calls the
/// ending, WinScript ends the fight and a win of player 1 is recorded for the menus.
/// </summary>
public class Ending : MonoBehaviour {

	public bool KO_Bool;
	public bool TKO_Bool;
	public bool WinnerBySubmission;
	public bool WinnerByDecissionBool;
	public bool EndingOnGroundBool;
	public bool Player1WinsBool;
	public bool BigCelebrationBool;   //False when a heavyweight fights; picks the smaller celebration//

	public Announcer AnnouncerScript;
	public LoadLevel ExitLoadLevel;   //The win board's exit button//
	public int LastAttackInt;

	bool EndSceneStarted;

	public void StartEndScene (int AttackInt) {
		// The fight ends once, even when a second finishing hit arrives.
		if (EndSceneStarted) {
			return;
		}
		EndSceneStarted = true;

		LastAttackInt = AttackInt;
		GetComponent<ReplayScript> ().ReplayHit = AttackInt;

		if (WinnerBySubmission) {
			AnnouncerScript.Winner_By_SubmissionF ();
		} else if (WinnerByDecissionBool) {
			AnnouncerScript.Winner_By_DecissionF ();
		} else if (TKO_Bool) {
			AnnouncerScript.TKOSound ();
		} else {
			AnnouncerScript.KO_Sound ();
		}

		// The winner's ending animation: 2 the big celebration, 1 the small one. InputScript's
		// EndingEnd event sets EndingInt back to 0.
		WinScript WinScriptS = GetComponent<WinScript> ();
		GameObject Winner = Player1WinsBool ? WinScriptS.Player1 : WinScriptS.Player2;
		Winner.GetComponent<Animator> ().SetInteger ("EndingInt", BigCelebrationBool ? 2 : 1);

		// Win takes "player 1 was beaten", as ReplayScript and ReplayCams read it.
		WinScriptS.Win (!Player1WinsBool);

		if (Player1WinsBool) {
			RecordWin ();
		}
	}

	/// <summary>
	/// Writes the progress the menus read after a won fight, in their keys and forms. A loss writes
	/// nothing here (LoadLevel.Exit_InGame counts a multiplayer loss).
	/// </summary>
	void RecordWin () {
		if (!ES2.Exists ("Current_GameMode.txt?tag=Name")) {
			return;
		}
		string GameMode = ES2.Load<string> ("Current_GameMode.txt?tag=Name");

		if (GameMode == "Career") {
			string StageKey = ObscuredPrefs.GetString ("Current_Career_Fighter") + "Career.txt?tag=CareerStage";
			ES2.Save<int> (LoadStage (StageKey) + 1, StageKey);
		}

		if (GameMode == "Multiplayer") {
			ObscuredPrefs.SetInt ("MultiplayerWins", ObscuredPrefs.GetInt ("MultiplayerWins") + 1);
			ObscuredPrefs.SetInt ("StageCounterMultiplayer", ObscuredPrefs.GetInt ("StageCounterMultiplayer", 0) + 1);
			// Leaving through the win board must not count this won match as a loss.
			if (ExitLoadLevel) {
				ExitLoadLevel.DoNotCalcLooseBool = true;
			}
		}

		// "LW_Challenge" -> Challenge_Stage_LW, "Rumble_Tournament" -> Tournament_Stage_Rumble.
		// The ladder is done at stage 7 (challenge) or 3 (tournament), as LoadLevel checks.
		bool ChallengeBool = GameMode.EndsWith ("_Challenge");
		bool TournamentBool = GameMode.EndsWith ("_Tournament");
		if (ChallengeBool || TournamentBool) {
			string WeightClass = GameMode.Substring (0, GameMode.IndexOf ('_'));
			string StageKey = (ChallengeBool ? "Challenge_Stage_" : "Tournament_Stage_") + WeightClass + ".txt?tag=Stage";
			int Stage = LoadStage (StageKey) + 1;
			ES2.Save<int> (Stage, StageKey);

			if (ChallengeBool && Stage >= 7) {
				ObscuredPrefs.SetInt ("Complete_" + WeightClass + "_Challenge", 1);
			}
			if (TournamentBool && Stage >= 3) {
				ObscuredPrefs.SetInt ("Complete_Tournamnet_" + WeightClass, 1);
			}
		}
	}

	int LoadStage (string StageKey) {
		if (ES2.Exists (StageKey)) {
			return ES2.Load<int> (StageKey);
		}
		return 0;
	}
}
