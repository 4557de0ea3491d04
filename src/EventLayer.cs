/// <summary>
/// Event layer.
/// </summary>
public enum EventLayer
{
	/// <summary>
	/// EveryThing is 0 and the default, and the rest run from 1 to 4 in declaration order.
	/// </summary>
	EveryThing,
	UI,
	Dialog,
	SecondDialog,
	ThirdDialog
}
