/// <summary>
/// 木桶类型
/// </summary>
public enum CaskType
{
	/// <summary>
	/// Only CoinScore is pinned to 0, and the rest follow as 1 to 3.
	/// </summary>
	CoinScore = 0,
	Magnet,
	Sheild,
	Enlarge
}
