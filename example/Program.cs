using System.Linq;
using UnityEngine;
using static Scene;

/// <summary>
/// The start: plays a few seconds of the game scene as Unity would, touching items and leaving a
/// group as physics would, and sends the app to the background and back.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameController controller = Build();
        Play(2f);
        Debug.Log("Fog " + RenderSettings.fogStartDistance + " to " + RenderSettings.fogEndDistance);

        PlayerController player = PlayerController.Instance;
        ItemGroup first = CreateItemGroupManage.Instance.itemGroupList[0];
        Debug.Log("Group " + first.itemGroupId + ": " + string.Join(", ", first.itemList.Select(t => t.name)));
        foreach (Transform item in first.itemList.ToArray())
        {
            player.SendMessage("OnTriggerEnter", item.GetComponent<Collider>());
            Play(Frame);
        }
        player.SendMessage("OnTriggerEnter", first.transform.FindChild("LeaveItemGroupCollider").GetComponent<Collider>());
        Play(2f);

        controller.SendMessage("OnApplicationPause", true);
        controller.SendMessage("OnApplicationPause", false);
        Debug.Log("Resume box shown: " + GameResumeBox.Instance.gameObject.activeSelf + ", paused: " + GameData.Instance.IsPause);
        Play(1f);
        GameResumeBox.Instance.Back();
        Play(1f);

        GameData data = GameData.Instance;
        Debug.Log("Run: distance " + data.runDistance.ToString("F1") + " m, coins " + data.CollectCoin + ", score " + data.ScoreCount
            + ", groups on the road " + CreateItemGroupManage.Instance.itemGroupList.Count
            + " up to z " + CreateItemGroupManage.Instance.nextGroupPosZ);
    }
}
