/// <summary>
/// 关卡道具物品掉落类型
/// </summary>
public enum ItemDropType
{
	/// <summary>
	/// 金币
	/// </summary>
	Coin = 1,
	
	/// <summary>
	/// 宝石
	/// </summary>
	Jewel,
	
	/// <summary>
	/// 保护盾
	/// </summary>
	ProtectShield,
	
	/// <summary>
	/// 飞机
	/// </summary>
	Aircraft,
	
	/// <summary>
	/// 双倍金币
	/// </summary>
	MultipleCoin,
	
	/// <summary>
	/// 必杀
	/// </summary>
	MustKill,
	
	/// <summary>
	/// 磁铁
	/// </summary>
	Magnet,
	
	/// <summary>
	/// 火气息
	/// </summary>
	HuoQiXi,
	
	/// <summary>
	/// 地气息
	/// </summary>
	DiQiXi,
	
	/// <summary>
	/// 金气息
	/// </summary>
	JinQiXi,
	
	/// <summary>
	/// 风气息
	/// </summary>
	FengQiXi,
	
	/// <summary>
	/// 光气息
	/// </summary>
	GuangQiXi
}
