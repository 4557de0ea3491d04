/// <summary>
/// ShenHe is 0, so an unset value of this type reads as ShenHe.
/// </summary>
public enum PayVersionItemType
{
	/// <summary>
	/// 审核
	/// </summary>
	ShenHe = 0,

	/// <summary>
	/// 经典版
	/// </summary>
	ChangWan,

	/// <summary>
	/// 礼包白版
	/// </summary>
	LiBaoBai,

	/// <summary>
	/// 礼包黑版
	/// </summary>
	LiBaoHei
}
