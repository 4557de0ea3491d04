/*
 * Starts the singleton managers in a fixed order, sets fog range by quality, and pauses a live run
 * behind a resume box when the app comes back from pause.
 */
using DG.Tweening;
using UnityEngine;

public class GameController : MonoBehaviour
{
	void Start ()
	{
		UIManager.Instance.Init ();
		MissionCheckManager.Instance.Init ();
		GameData.Instance.Init ();
		CreateRoadManage.Instance.Init ();
		CreateItemGroupManage.Instance.Init ();
		PlayerController.Instance.Init ();
		if (!QualitySetting.IsHighQuality) {
			RenderSettings.fogStartDistance = 20;
			RenderSettings.fogEndDistance = 80;
		} else {
			RenderSettings.fogStartDistance = 30;
			RenderSettings.fogEndDistance = 100;
		}
	}

	void OnApplicationPause (bool isPause)
	{
		if (isPause) {

		} else {
			// Only a run that has started and is not already paused, won or lost gets paused on
			// return.
			if (GameData.Instance.isStartRun && (!GameData.Instance.IsPause) && (!GameData.Instance.isWin) && (!GameData.Instance.IsDead)) {
				GameData.Instance.IsPause = true;
				GameResumeBox.Instance.Show ();
			}
		}
	}
}
