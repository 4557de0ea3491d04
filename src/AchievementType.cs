/// <summary>
/// Values are explicit and run from 1 to 24 with no 0 member, so default(AchievementType) matches
/// no name. Names such as Meiri_SingleboardDistabce and Total_KillLittleStrang are kept as spelled,
/// because renaming changes ToString and Enum.Parse results. The Total region holds 11 to 22, and
/// 23 and 24 follow it.
/// </summary>
public enum AchievementType
{
	/// <summary>
	/// Meiri_SingleboardScore
	/// </summary>
	Meiri_SingleboardScore = 1,

	/// <summary>
	/// Meiri_TotalScore
	/// </summary>
	Meiri_TotalScore = 2,
	
	/// <summary>
	/// Meiri_SingleboardGetCoin
	/// </summary>
	Meiri_SingleboardGetCoin = 3,
	
	/// <summary>
	/// Meiri_TotalGetCoin
	/// </summary>
	Meiri_TotalGetCoin = 4,
	
	/// <summary>
	/// Meiri_SingleboardDistabce
	/// </summary>
	Meiri_SingleboardDistabce = 5,
	
	/// <summary>
	/// Meiri_TotalDistance
	/// </summary>
	Meiri_TotalDistance = 6,
	
	/// <summary>
	/// Meiri_TotalKillBigStrange
	/// </summary>
	Meiri_TotalKillBigStrange = 7,
	
	/// <summary>
	/// Meiri_TotalKillLittleStrange
	/// </summary>
	Meiri_TotalKillLittleStrange = 8,
	
	/// <summary>
	/// Meiri_TotalUsePropCount
	/// </summary>
	Meiri_TotalUsePropCount = 9,
	
	/// <summary>
	/// Meiri_FinishLevelCount
	/// </summary>
	Meiri_FinishLevelCount = 10,

	#region Total

	/// <summary>
	/// Total_ScoreChallenge
	/// </summary>
	Total_ScoreChallenge = 11,

	/// <summary>
	/// Total_GetCoin
	/// </summary>
	Total_GetCoin = 12,

	/// <summary>
	/// Total_RunDistabce
	/// </summary>
	Total_RunDistabce = 13,

	/// <summary>
	/// Total_LevelChallenge
	/// </summary>
	Total_LevelChallenge = 14,

	/// <summary>
	/// Total_KillLittleStrang
	/// </summary>
	Total_KillLittleStrang = 15,

	/// <summary>
	/// Total_KillBigStrange
	/// </summary>
	Total_KillBigStrange = 16,

	/// <summary>
	/// Total_KillBossStrange
	/// </summary>
	Total_KillBossStrange = 17,

	/// <summary>
	/// Total_MustKillUpdate
	/// </summary>
	Total_MustKillUpdate = 18,

	/// <summary>
	/// Total_PropExchange
	/// </summary>
	Total_PropExchange = 19,

	/// <summary>
	/// Total_LuckyTurntable
	/// </summary>
	Total_LuckyTurntable = 20,

	/// <summary>
	/// Total_BuyRole
	/// </summary>
	Total_BuyRole = 21,

	/// <summary>
	/// Total_GetJewel
	/// </summary>
	Total_GetJewel = 22,

	#endregion

	/// <summary>
	/// MeiRi_FinishAllAchievement
	/// </summary>
	MeiRi_FinishAllAchievement = 23,

	/// <summary>
	/// Total_FinishAllAchievement
	/// </summary>
	Total_FinishAllAchievement = 24,
}
