/// <summary>
/// Player states; Null is 0 and the rest count up implicitly to Enlarge at 7.
/// </summary>
public enum PlayerState
{
	Null = 0,
	Roll,
	Jump,
	PreSpringJump,
	SpringJump,
	Fly,
	PreFly,
	Enlarge
}
