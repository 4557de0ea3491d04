/// <summary>
/// 道具枚举类型
/// </summary>
public enum ItemType
{
	/// <summary>
	/// 不是道具
	/// </summary>
	Null = 0,

	/// <summary>
	/// 货币
	/// </summary>
	Coin = 1,

	/// <summary>
	/// 磁铁
	/// </summary>
	Magnet = 2,

	/// <summary>
	/// 保护盾
	/// </summary>
	ProtectShield = 3,

	/// <summary>
	/// 必杀
	/// </summary>
	MustKill = 4,

	/// <summary>
	/// 加速
	/// </summary>
	SpeedUp = 5,

	/// <summary>
	/// 弹簧跳
	/// </summary>
	SpringJump = 6,

	/// <summary>
	/// 飞机
	/// </summary>
	Aircraft = 7,

	/// <summary>
	/// 普通障碍
	/// </summary>
	CommonObstacle = 8,

	/// <summary>
	/// 滚动障碍
	/// </summary>
	RollObstacle = 9,

	/// <summary>
	/// 跳跃障碍
	/// </summary>
	JumpObstacle = 10,

	/// <summary>
	/// 奔跑障碍
	/// </summary>
	AboutObstacle = 11,

	/// <summary>
	/// 滚动跳跃障碍
	/// </summary>
	RollAndJumpObstacle = 12,

	/// <summary>
	/// 移动障碍
	/// </summary>
	MovingObstacle,

	/// <summary>
	/// 小怪
	/// </summary>
	LittleObstacle,

	/// <summary>
	/// 恐怖蜥蜴
	/// </summary>
	DinosaurObstacle,

	/// <summary>
	/// 超级怪物
	/// </summary>
	SuperMonster,

	/// <summary>
	/// 阴阳宝
	/// </summary>
	YinYuanBao,

	/// <summary>
	/// 财宝箱
	/// </summary>
	CaiBaoXiang,

	/// <summary>
	/// 橙子
	/// </summary>
	ChengZi,

	/// <summary>
	/// 彩色星
	/// </summary>
	CaiSeXing,

	/// <summary>
	/// 蟠桃
	/// </summary>
	PanTao,

	/// <summary>
	/// 奥特果子
	/// </summary>
	AoteJieZi,

	/// <summary>
	/// 紫金葫芦
	/// </summary>
	ZiJinHuLu,

	/// <summary>
	/// 人参果
	/// </summary>
	RenShenGuo,

	/// <summary>
	/// 真仙棍
	/// </summary>
	ZenStick,

	/// <summary>
	/// 宝石转盘
	/// </summary>
	NewGuangZhiKuiZengGift,

	/// <summary>
	/// 新的保护罩大礼包
	/// </summary>
	NewHuDunGift,

	/// <summary>
	/// 石头
	/// </summary>
	Stone,

	/// <summary>
	/// 小刀
	/// </summary>
	Knife,

	/// <summary>
	/// 奖励事件
	/// </summary>
	AwardEvent,

	/// <summary>
	/// 高难度事件
	/// </summary>
	HighDifficultEvent,

	/// <summary>
	/// 怪物事件
	/// </summary>
	StrangeEvent,

	/// <summary>
	/// Boss事件
	/// </summary>
	BossEvent,

	/// <summary>
	/// 木偶怪
	/// </summary>
	WoodleStrange,

	/// <summary>
	/// 啊雷王
	/// </summary>
	Aileiwang,

	/// <summary>
	/// 滚动的石头
	/// </summary>
	RollStone,

	/// <summary>
	/// 草堆
	/// </summary>
	CaoDui,

	/// <summary>
	/// 梯子障碍草堆
	/// </summary>
	LadderCaoDui,

	/// <summary>
	/// 特殊障碍事件，长的那种
	/// </summary>
	SpeciaEventIsLong,

	/// <summary>
	/// 特殊障碍事件，离开的那种
	/// </summary>
	SpeciaEventILeave,

	/// <summary>
	/// 秋干
	/// </summary>
	Swin,

	/// <summary>
	/// 关卡地图中长方形木桶障碍
	/// </summary>
	WoodCask,

	/// <summary>
	/// 关卡地图中火墙障碍
	/// </summary>
	FireWall,

	/// <summary>
	/// 关卡地图中火石头障碍
	/// </summary>
	FireStone,

	/// <summary>
	/// 关卡地图快速跳转障碍
	/// </summary>
	QuickChange,

	/// <summary>
	/// 滚动石头事件
	/// </summary>
	Reel,

	/// <summary>
	/// 椅子
	/// </summary>
	Chair
}
