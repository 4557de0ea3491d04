/// <summary>
/// 天气类型
/// </summary>
public enum WeatherType
{
	/// <summary>
	/// DaySun is pinned at 0, and the rest follow as 1 to 3.
	/// </summary>
	DaySun = 0,
	/// <summary>
	/// 雨
	/// </summary>
	DayRain,
	/// <summary>
	/// 雪
	/// </summary>
	DaySnow,
	/// <summary>
	/// 夜晚
	/// </summary>
	Night
}
