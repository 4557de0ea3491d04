/// <summary>
/// Holds the selected level's mission and its progress.
/// </summary>
public class MissionCheckManager : MonoSingletonBase<MissionCheckManager>
{
    public int missionId;
    public int checkType;
    public int targetNum;
    public int curNum;

    public void Init()
    {
        // Reads the level PlayerData reports as selected, so calling Init again after another
        // level is chosen loads that level's mission.
        missionId = LevelData.Instance.GetMissionId(SingletonBase<PlayerData>.Instance.GetSelectedLevel());
        checkType = MissionData.Instance.GetCheckType(missionId);
        targetNum = MissionData.Instance.GetTargetNum(missionId);
        // Each Init restarts progress at zero, even for the same mission.
        curNum = 0;
    }
}
