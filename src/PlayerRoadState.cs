/// <summary>
/// Road states; Null is 0 and the others follow implicitly from 1 to 4.
/// </summary>
public enum PlayerRoadState
{
	Null = 0,
	StraightRoad,
	TunnelRoad,
	CrossRoad,
	LowBridge
}
