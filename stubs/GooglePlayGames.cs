// Stand-in for the Google Play Games plug-in (a sign-in service that can't be had here): the
// local player signs in when asked, and leaderboards keep the best score per id in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform instance;
		readonly Player player = new Player();
		readonly Dictionary<string, long> best = new Dictionary<string, long>();

		public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform();

		/// <summary>Makes this the platform the Social calls go to.</summary>
		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration) { }

		public ILocalUser localUser => player;
		public bool IsAuthenticated() => player.authenticated;

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!player.authenticated) { callback(false); return; }
			if (!best.TryGetValue(board, out long old) || score > old) best[board] = score;
			callback(true);
		}

		public long BestScore(string board) => best.TryGetValue(board, out long v) ? v : 0;

		public void ShowLeaderboardUI()
		{
			foreach (var entry in best) Console.WriteLine("Leaderboard " + entry.Key + ": " + entry.Value);
		}

		internal static void ResetForHost() { instance = null; }

		class Player : ILocalUser
		{
			public bool authenticated { get; private set; }
			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				callback(true);
			}
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
		}
	}
}
