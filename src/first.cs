/*
 * Holds six string constants, five named as achievement identifiers and one as a leaderboard
 * identifier, so callers can refer to them by name instead of repeating the literals.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

using UnityEngine.SocialPlatforms;

public static class first {

  public const string achievement_quantumleap_achievment_1 = "ACHIEVEMENT_ID_1";

  public const string achievement_quantumleap_achievment_2 = "ACHIEVEMENT_ID_2";

  public const string achievement_quantumleap_achievment_3 = "ACHIEVEMENT_ID_3";

  public const string achievement_quantumleap_achievment_4 = "ACHIEVEMENT_ID_4";

  public const string achievement_quantumleap_achievment_5 = "ACHIEVEMENT_ID_5";

  public const string leaderboard_leaderboard = "LEADERBOARD_ID";

}
