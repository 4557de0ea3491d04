/// <summary>
/// 商店兑换类型
/// </summary>
public enum ShopItemType
{
	/// <summary>
	/// Null at 0 keeps unset fields apart from the four real exchange entries.
	/// </summary>
	Null = 0,
	/// <summary>
	/// 双倍金币时间
	/// </summary>
	DoubleCoin = 1,
	/// <summary>
	/// 金币
	/// </summary>
	Coin = 2,
	/// <summary>
	/// 宝石
	/// </summary>
	Jewel = 3,
	/// <summary>
	/// 体力
	/// </summary>
	Power = 4
}
