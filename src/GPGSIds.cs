/// <summary>
/// Google Play Games achievement ids (generated constants). MainGui also uses each id as the
/// ObscuredPrefs key that marks the achievement as reported.
/// </summary>
public static class GPGSIds {

	/// <summary>
	/// The stage counts exist only in the constant names; nothing here sets a threshold. Each value
	/// has to stay exactly as registered with Google Play Games, and because it doubles as an
	/// ObscuredPrefs key, changing it would also leave any mark saved under the old value unread.
	/// </summary>
	public const string achievement_light_weight_challenge_20_stages = "CgkIufiHweIGEAIQAQ";
	public const string achievement_light_weight_challenge_40_stages = "CgkIufiHweIGEAIQAg";
	public const string achievement_light_weight_challenge_60_stages = "CgkIufiHweIGEAIQAw";
	public const string achievement_medium_weight_challenge_20_stages = "CgkIufiHweIGEAIQBA";
	public const string achievement_medium_weight_challenge_40_stages = "CgkIufiHweIGEAIQBQ";
	public const string achievement_medium_weight_challenge_60_stages = "CgkIufiHweIGEAIQBg";
	public const string achievement_light_weight_tournament = "CgkIufiHweIGEAIQBw";
	public const string achievement_medium_weight_tournament = "CgkIufiHweIGEAIQCA";
	public const string achievement_rumble_tournament = "CgkIufiHweIGEAIQCQ";
	public const string achievement_light_weight_boss = "CgkIufiHweIGEAIQCg";
	public const string achievement_medium_weight_boss = "CgkIufiHweIGEAIQCw";
	public const string achievement_rumble_boss = "CgkIufiHweIGEAIQDA";
	/// <summary>
	/// Ending.RecordWin adds one to the ObscuredPrefs "MultiplayerWins" count after each won
	/// multiplayer fight, the count these three names refer to.
	/// </summary>
	public const string achievement_multiplayer_wins_10 = "CgkIufiHweIGEAIQDQ";
	public const string achievement_multiplayer_wins_25 = "CgkIufiHweIGEAIQDg";
	public const string achievement_multiplayer_wins_50 = "CgkIufiHweIGEAIQDw";
}
