/// <summary>
/// Two-valued tag with implicit numbering: Clip is 0 and Item is 1.
/// </summary>
public enum AudioSubItemType
{
	Clip,
	Item
}
