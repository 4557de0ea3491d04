using UnityEngine;
using Xunit;

// The game keeps static singletons, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in a fresh world (no objects, empty PlayerPrefs) with the default settings.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Clear();
        QualitySetting.IsHighQuality = true;
        Application.platform = RuntimePlatform.WindowsEditor;
        PlatformSetting.Instance.PlatformType = PlatformItemType.YiDong;
        CarrierBilling.BillingSdk.AnswerPaid = false;
    }
}
