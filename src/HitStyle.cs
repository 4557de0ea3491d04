/// <summary>
/// 卡牌击打出来的方式
/// </summary>
public enum HitStyle
{
	/// <summary>
	/// P3
	/// </summary>
	PositiveThree = 0,
	
	/// <summary>
	/// P4
	/// </summary>
	PositiveFour,
	
	/// <summary>
	/// B3
	/// </summary>
	BackThree,
	
	/// <summary>
	/// B4
	/// </summary>
	BackFour
}
