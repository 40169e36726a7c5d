// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms) with Google Play Games behind it: a local sign-in service for the device's own player (named "Player <device id>", with an avatar URL whose path, /<device id>.png, the game server stand-in serves from its files folder) that records reported achievements and scores in memory.
using System;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		void Authenticate (Action<bool> callback);
		bool authenticated { get; }
		string userName { get; }
		string id { get; }
		Texture2D image { get; }
	}
}

namespace GooglePlayGames {
	public class PlayGamesLocalUser : ILocalUser {
		internal PlayGamesLocalUser () { }
		public bool authenticated { get; private set; }
		public string userName { get; private set; }
		public string id { get; private set; }
		public Texture2D image { get; private set; }
		public string AvatarURL { get; private set; }

		public void Authenticate (Action<bool> callback) {
			if (!authenticated) {
				id = Engine.DeviceId;
				userName = "Player " + id;
				image = new Texture2D (96, 96);
				AvatarURL = "http://avatars.example/" + id + ".png";
				authenticated = true;
				Debug.Log ("[social] signed in as " + userName + " (" + id + ")");
			}
			callback (true);
		}
	}
}

namespace UnityEngine {
	public static class Social {
		static PlayGamesLocalUser user = new PlayGamesLocalUser ();
		internal static void Reset () { user = new PlayGamesLocalUser (); ReportedProgress.Clear (); ReportedScores.Clear (); }
		public static ILocalUser localUser { get { return user; } }

		/// <summary>Test-readable: every achievement progress reported while signed in (achievement id, percent), in order.</summary>
		public static readonly List<KeyValuePair<string, double>> ReportedProgress = new List<KeyValuePair<string, double>> ();
		/// <summary>Test-readable: every score reported while signed in (leaderboard id, score), in order.</summary>
		public static readonly List<KeyValuePair<string, long>> ReportedScores = new List<KeyValuePair<string, long>> ();

		static bool SignedIn (string call) {
			if (!user.authenticated) Debug.Log ("[social] " + call + " failed: the local user is not signed in");
			return user.authenticated;
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			bool ok = SignedIn ("ReportProgress");
			if (ok) ReportedProgress.Add (new KeyValuePair<string, double> (achievementID, progress));
			if (callback != null) callback (ok);
		}

		public static void ReportScore (long score, string board, Action<bool> callback) {
			bool ok = SignedIn ("ReportScore");
			if (ok) ReportedScores.Add (new KeyValuePair<string, long> (board, score));
			if (callback != null) callback (ok);
		}

		public static void ShowAchievementsUI () { Debug.Log ("[social] achievements UI shown"); }
		public static void ShowLeaderboardUI () { Debug.Log ("[social] leaderboard UI shown"); }
	}
}
