/// <summary>
/// Coin placement styles with explicit values from Line at 0 to LeftTurn at 4.
/// </summary>
public enum coinStyle
{
    Line = 0,
    SmallCuvre = 1,
    LargeCuvre = 2,
    RightTurn = 3,
    LeftTurn = 4
}
