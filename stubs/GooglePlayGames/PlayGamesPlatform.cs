// Stand-in for the Google Play Games sign-in service (PlayGamesPlatform). Not the plugin: it keeps
// the player's sign-in, unlocked achievements and posted scores in memory, answers each callback,
// and prints what is unlocked or posted and what the achievements and leaderboard screens show.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform {
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

		readonly LocalUser user = new LocalUser();
		readonly List<string> achievements = new List<string>();
		readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public static void Activate () {
			Social.Active = Instance;
		}

		public ILocalUser localUser { get { return user; } }

		public void SignOut () {
			user.authenticated = false;
			Console.WriteLine("Play Games: signed out");
		}

		/// <summary>
		/// A signed-in player unlocks the achievement at 100; the answer is whether the player is
		/// signed in.
		/// </summary>
		public void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			if (user.authenticated && progress >= 100) {
				Console.WriteLine("Play Games: achievement " + achievementID + " unlocked");
				if (!achievements.Contains(achievementID)) {achievements.Add(achievementID);}
			}
			callback(user.authenticated);
		}

		/// <summary>
		/// The leaderboard keeps a signed-in player's best score.
		/// </summary>
		public void ReportScore (long score, string board, Action<bool> callback) {
			if (user.authenticated) {
				Console.WriteLine("Play Games: score " + score + " posted to " + board);
				if (!scores.ContainsKey(board) || scores[board] < score) {scores[board] = score;}
			}
			callback(user.authenticated);
		}

		public void ShowAchievementsUI () {
			Console.WriteLine("Play Games achievements: " + (achievements.Count == 0 ? "none" : string.Join(", ", achievements)));
		}

		public void ShowLeaderboardUI (string leaderboardId) {
			Console.WriteLine("Play Games leaderboard " + leaderboardId + ": " + (scores.TryGetValue(leaderboardId, out long best) ? "best " + best : "no score"));
		}

		class LocalUser : ILocalUser {
			public bool authenticated { get; set; }
			public string userName { get { return "Player"; } }

			public void Authenticate (Action<bool> callback) {
				authenticated = true;
				callback(true);
			}
		}
	}
}
