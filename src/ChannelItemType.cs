/// <summary>
/// SDKExit is 0, so it is the default value of this type.
/// </summary>
public enum ChannelItemType
{
	/// <summary>
	/// Quit Box from SDK
	/// </summary>
	SDKExit,

	/// <summary>
	/// Quit Box from self button
	/// </summary>
	SelfExit
}
