using UnityEngine;
using Xunit;

// The game keeps static singletons, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in a fresh world (no objects, empty PlayerPrefs) with the default settings.
/// </summary>
public abstract class GameTest
{
    protected const float Frame = 1f / 30f;

    protected GameTest()
    {
        Host.Clear();
        QualitySetting.IsHighQuality = true;
        Application.platform = RuntimePlatform.WindowsEditor;
        PlatformSetting.Instance.PlatformType = PlatformItemType.YiDong;
        CarrierBilling.BillingSdk.AnswerPaid = false;
    }

    protected static void Play(float seconds)
    {
        for (float t = 0; t < seconds - 1e-4f; t += Frame)
        {
            Host.PlayFrame(Frame);
        }
    }
}
