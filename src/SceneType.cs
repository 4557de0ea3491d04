/// <summary>
/// Forest is 0 and the default, and Desert is 1.
/// </summary>
public enum SceneType
{
	/// <summary>
	/// Level in forest
	/// </summary>
	Forest = 0,
	
	/// <summary>
	/// Level in desert
	/// </summary>
	Desert
}
