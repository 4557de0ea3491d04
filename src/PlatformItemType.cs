/// <summary>
/// Three platform values, numbered implicitly from YiDong at 0 to LianTong at 2.
/// </summary>
public enum PlatformItemType
{
	YiDong = 0,
	DianXin,
	LianTong
}
