/// <summary>
/// Values are numbered from 0 with Shop first. The same names in PayItemType hold other values,
/// with Shop at 15 and Reborn at 12 there against 0 and 9 here.
/// </summary>
public enum PayJsonType
{
	/// <summary>
	/// 商店
	/// </summary>
	Shop = 0,

	/// <summary>
	/// 新手大礼包
	/// </summary>
	NewPlayerGiftBag,

	/// <summary>
	/// 奥特家族
	/// </summary>
	AoteFamily,

	/// <summary>
	/// 一键全通
	/// </summary>
	OneKeyToFullLevel,

	/// <summary>
	/// 宝石大礼包
	/// </summary>
	JewelGiftBag,

	/// <summary>
	/// 金币大礼包
	/// </summary>
	GoldenGiftBag,

	/// <summary>
	/// 秘藏大礼包
	/// </summary>
	MiZangGiftBag,

	/// <summary>
	/// 馈赠大礼包
	/// </summary>
	KuiZengGiftBag,

	/// <summary>
	/// 保护罩大礼包
	/// </summary>
	ProtectShieldGiftBag,

	/// <summary>
	/// Reborn
	/// </summary>
	Reborn,

	/// <summary>
	/// 苍玩礼包
	/// </summary>
	ChangwanGift,

	/// <summary>
	/// 体力礼
	/// </summary>
	PowerGift,

	/// <summary>
	/// 聚宝盆
	/// </summary>
	Jubaopeng
}
