/// <summary>
/// 弹出 体力 金币 黄金提示框
/// </summary>
public enum TipType
{
	/// <summary>
	/// 体力
	/// </summary>
	Power = 0,

	/// <summary>
	/// 金币和积分： nodeNum : 0，金币，item3， nodeNum ：1，积分，item3，
	/// 不跳转，不跳购买界面
	/// </summary>
	Score,

	/// <summary>
	/// 黄金
	/// </summary>
	Golden
}
