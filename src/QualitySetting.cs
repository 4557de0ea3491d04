/// <summary>
/// Graphics quality setting; high by default.
/// </summary>
public static class QualitySetting
{
    public static bool IsHighQuality = true;
}
