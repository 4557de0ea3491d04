/// <summary>
/// Values start at 1, so 0 matches no package. Jubaopeng is pinned at 2 and the rest follow up to
/// JueseZaohuan at 17. Shared names hold other values in PayJsonType.
/// </summary>
public enum PayItemType
{
	/// <summary>
	/// 新手大礼包
	/// </summary>
	NewPlayerGift = 1,

	/// <summary>
	/// 聚宝盆
	/// </summary>
	Jubaopeng = 2,

	/// <summary>
	/// 体力礼包
	/// </summary>
	PowerGift,

	/// <summary>
	/// 金币礼包
	/// </summary>
	CoinGift,

	/// <summary>
	/// 20宝石礼包
	/// </summary>
	Jewel20Gift,

	/// <summary>
	/// 小小宝石礼包
	/// </summary>
	JewelGift,

	/// <summary>
	/// 烤鸡
	/// </summary>
	Jewel388Gift,

	/// <summary>
	/// 一键全通
	/// </summary>
	OneKeyToFullLevel,

	/// <summary>
	/// 龙宫至宝
	/// </summary>
	LonggongZibao,

	/// <summary>
	/// 天地秘藏
	/// </summary>
	TiandiMizhang,

	/// <summary>
	/// 惟贤莱喜
	/// </summary>
	WeixianLaixi,

	/// <summary>
	/// Reborn
	/// </summary>
	Reborn,

	/// <summary>
	/// 奥特家族
	/// </summary>
	JueseGfit,

	/// <summary>
	/// 苍玩宝箱
	/// </summary>
	ChangwanGift,

	/// <summary>
	/// 商店
	/// </summary>
	Shop,

	/// <summary>
	/// 免费至宝
	/// </summary>
	FreeZibao,

	/// <summary>
	/// 角色造幻
	/// </summary>
	JueseZaohuan
}
