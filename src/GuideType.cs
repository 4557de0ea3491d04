/// <summary>
/// Guide类型
/// </summary>
public enum GuideType
{
	/// <summary>
	/// 左
	/// </summary>
	Left,
	
	/// <summary>
	/// 右
	/// </summary>
	Right,
	
	/// <summary>
	/// 跳
	/// </summary>
	Jump,
	
	/// <summary>
	/// 滚
	/// </summary>
	Roll
}
