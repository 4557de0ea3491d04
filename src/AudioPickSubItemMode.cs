/// <summary>
/// Ways to pick a sub-item; the last member, RandomNotSameTwiceOddsEvens, gets the implicit value
/// 8.
/// </summary>
public enum AudioPickSubItemMode
{
	Disabled = 0,
	Random = 1,
	RandomNotSameTwice = 2,
	Sequence = 3,
	SequenceWithRandomStart = 4,
	AllSimultaneously = 5,
	TwoSimultaneously = 6,
	StartLoopSequenceWithFirst = 7,
	RandomNotSameTwiceOddsEvens
}
