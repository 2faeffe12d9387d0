/*
 * Static wrappers that open the achievements and leaderboard screens through Social.
 */
using UnityEngine;

public static class GSConfig {

	public static void ShowAchievements()
	{
		Social.ShowAchievementsUI();
	}

	public static void ShowLeaderBoard()
	{
		Social.ShowLeaderboardUI();
	}
}
