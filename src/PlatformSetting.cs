/// <summary>
/// The carrier platform this build is for; YiDong by default.
/// </summary>
public class PlatformSetting : SingletonBase<PlatformSetting>
{
    public PlatformItemType PlatformType = PlatformItemType.YiDong;
}
