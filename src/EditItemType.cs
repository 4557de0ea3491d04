public enum EditItemType
{
	/// <summary>
	/// 障碍
	/// </summary>
	Obstacles = 0,
	
	/// <summary>
	/// 使用道具
	/// </summary>
	UseProps,
	
	/// <summary>
	/// 拾取道具
	/// </summary>
	PickupProps,
	
	/// <summary>
	/// 其他
	/// </summary>
	Other,

	/// <summary>
	/// Monster has no doc comment and takes the value 4, after Other.
	/// </summary>
	Monster
}
