/// <summary>
/// 整段路的类型
/// </summary>
public enum RoadType
{
	/// <summary>
	/// 森林笔直
	/// </summary>
	ForestStraight = 0,

	/// <summary>
	/// 森林竹子
	/// </summary>
	ForestBamboo = 1,

	/// <summary>
	/// 森林到沙漠笔直的
	/// </summary>
	FToDStraight = 2,

	/// <summary>
	/// 森林岩洞
	/// </summary>
	ForestKarst = 3,

	/// <summary>
	/// 沙漠笔直的
	/// </summary>
	DesertStraight = 4,

	/// <summary>
	/// 外城路
	/// </summary>
	DToFStraight = 5,

	/// <summary>
	/// 沙漠仙人掌
	/// </summary>
	DesertCactus = 6,

	/// <summary>
	/// 沙漠高崖
	/// </summary>
	DesertCliff = 7,
	
	/// <summary>
	/// 外城桥
	/// </summary>
	OutskritBridge = 8
}
