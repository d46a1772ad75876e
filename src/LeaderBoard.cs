/*
 * Holds string constants identifying five achievements and one rank leaderboard; being const,
 * their values are fixed at compile time and cannot change at run time.
 */
using UnityEngine;

public static class LeaderBoard
{
    public const string achievement_achievement_5 = "YOUR_ACHIEVEMENT_5_ID";
    public const string leaderboard_rank = "YOUR_LEADERBOARD_RANK_ID";
    public const string achievement_achievement_1 = "YOUR_ACHIEVEMENT_1_ID";
    public const string achievement_achievement_2 = "YOUR_ACHIEVEMENT_2_ID";
    public const string achievement_achievement_3 = "YOUR_ACHIEVEMENT_3_ID";
    public const string achievement_achievement_4 = "YOUR_ACHIEVEMENT_4_ID";
}
