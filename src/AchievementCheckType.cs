/// <summary>
/// 成就枚举
/// </summary>
public enum AchievementCheckType
{
	/// <summary>
	/// 每日成就
	/// </summary>
	Meiri = 1,
	
	/// <summary>
	/// 新手成就
	/// </summary>
	TotalXinShou = 2,
	
	/// <summary>
	/// 进阶成就
	/// </summary>
	TotalJinJie = 3,
	
	/// <summary>
	/// 高手成就
	/// </summary>
	TotalGaoShou = 4,
	
	/// <summary>
	/// 挑战成就
	/// </summary>
	TotalTiaoZhan = 5,
	
	/// <summary>
	/// 达人成就
	/// </summary>
	TotalDaRen = 6,
}
