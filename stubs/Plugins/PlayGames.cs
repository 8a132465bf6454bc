// Stand-in for the Play Games plug-in (GooglePlayGames, GooglePlayGames.BasicApi): a sign-in and leaderboard service kept
// in memory. Settings: PLAYGAMES_PLAYER_ID, PLAYGAMES_PLAYER_NAME, PLAYGAMES_PLAYER_IMAGE (the local player), and
// PLAYGAMES_BOARD_FILE (other players' rows, lines "id,name,score", that every board starts with; empty without it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardStart { PlayerCentered }
	public enum LeaderboardCollection { Public }
	public enum LeaderboardTimeSpan { AllTime }

	public class LeaderboardScoreData
	{
		public IScore PlayerScore;
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		// Test hooks: while true, sign-in fails, score posts fail; Reload makes the next Instance read the settings again.
		public static bool failSignIn, failReport;
		public static void Reload() { instance = null; }

		static PlayGamesPlatform instance;
		public static PlayGamesPlatform Instance { get { if (instance == null) instance = new PlayGamesPlatform(); return instance; } }

		public static void Activate() { Social.Active = Instance; }

		PlayGamesLocalUser user = new PlayGamesLocalUser();
		string userId = setting("PLAYGAMES_PLAYER_ID", "player");
		string imageUrl = setting("PLAYGAMES_PLAYER_IMAGE", "http://localhost/player.png");
		Dictionary<string, string> names = new Dictionary<string, string>();
		Dictionary<string, long> fileRows = new Dictionary<string, long>();
		Dictionary<string, Dictionary<string, long>> boards = new Dictionary<string, Dictionary<string, long>>();

		PlayGamesPlatform()
		{
			user.userName = setting("PLAYGAMES_PLAYER_NAME", "Player");
			names[userId] = user.userName;
			string file = setting("PLAYGAMES_BOARD_FILE", "");
			if (file == "") return;
			foreach (var line in File.ReadAllLines(file))
			{
				var parts = line.Split(',');
				names[parts[0]] = parts[1];
				fileRows[parts[0]] = long.Parse(parts[2]);
			}
		}

		static string setting(string name, string fallback)
		{
			var value = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(value) ? fallback : value;
		}

		public ILocalUser localUser { get { return user; } }

		// The player's best is kept.
		public void ReportScore(long score, string board, Action<bool> callback)
		{
			// The callback runs before this method returns, whereas the plug-in calls it back only
			// once the score post has been answered.
			if (failReport) { callback(false); return; }
			var rows = rowsOf(board);
			long best;
			if (!rows.TryGetValue(userId, out best) || score > best) rows[userId] = score;
			callback(true);
		}

		public void LoadScores(string board, Action<IScore[]> callback) { callback(ranked(board)); }

		public void LoadScores(string board, LeaderboardStart start, int rowCount, LeaderboardCollection collection, LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
		{
			// A player with no score yet has 0 and no rank (0).
			var data = new LeaderboardScoreData();
			data.PlayerScore = ranked(board).FirstOrDefault(s => s.userID == userId) ?? new PlayGamesScore(userId, 0, 0);
			callback(data);
		}

		// Profiles of the ids it knows, in the order asked.
		public void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback)
		{
			callback(userIDs.Where(id => names.ContainsKey(id)).Select(id => (IUserProfile)new PlayGamesUser { userName = names[id] }).ToArray());
		}

		/// <summary>
		/// Writes the board's ranked rows to the log, where the plug-in opens its leaderboard
		/// screen.
		/// </summary>
		public void ShowLeaderboardUI(string board)
		{
			Debug.Log("Leaderboard " + board + ":");
			foreach (var s in ranked(board)) Debug.Log(s.rank + ". " + names[s.userID] + " " + s.value);
		}

		public string GetUserDisplayName() { return user.userName; }
		public string GetUserImageUrl() { return imageUrl; }

		Dictionary<string, long> rowsOf(string board)
		{
			Dictionary<string, long> rows;
			if (!boards.TryGetValue(board, out rows)) boards[board] = rows = new Dictionary<string, long>(fileRows);
			return rows;
		}

		// Best first, ranks from 1.
		IScore[] ranked(string board)
		{
			return rowsOf(board).OrderByDescending(r => r.Value).Select((r, i) => (IScore)new PlayGamesScore(r.Key, r.Value, i + 1)).ToArray();
		}
	}

	class PlayGamesUser : IUserProfile
	{
		public string userName { get; set; }
	}

	class PlayGamesLocalUser : PlayGamesUser, ILocalUser
	{
		public bool authenticated { get; set; }

		/// <summary>
		/// Sign-in completes at once with no sign-in screen or account prompt, unlike the plug-in;
		/// only failSignIn decides the result.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			if (!PlayGamesPlatform.failSignIn) authenticated = true;
			callback(!PlayGamesPlatform.failSignIn);
		}
	}

	class PlayGamesScore : IScore
	{
		public string userID { get; set; }
		public long value { get; set; }
		public int rank { get; set; }
		public PlayGamesScore(string userID, long value, int rank) { this.userID = userID; this.value = value; this.rank = rank; }
	}
}
