/*
 * Shows distance milestones in the endless "WuJin" mode. While enabled, it listens to the game's
 * run-distance event. When the distance reaches the current target, it animates this object's text
 * to show that target, moves on to the next target and raises the run speed.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class RunDistance : MonoBehaviour {

	private Transform DistanceTextTran;
	private int TargetIndex;
	/// <summary>
	/// The first three targets in metres. After them, index 3 gives 4000 and index 4 gives 6000.
	/// </summary>
	private int[] DistanceArray =new int[]{500,1000,2000};
	
	void OnEnable () {
		if(SingletonBase<PlayerData>.Instance.GetGameMode()!="WuJin")return;
		MonoSingletonBase<GameData>.Instance.RunDistanceEvent+=RunDistanceChange;
		DistanceTextTran=transform;
		TargetIndex=0;
	}
	
	void OnDisable () {
		MonoSingletonBase<GameData>.Instance.RunDistanceEvent-=RunDistanceChange;
	}
	
	private int GetTargetDistance()
	{
		if(TargetIndex<DistanceArray.Length)
		{
			return DistanceArray[TargetIndex];
		}
		else
		{
			return 2000*(TargetIndex-1);
		}
		
	}
	
	private void RunDistanceChange(float runDistance)
	{
		if(runDistance>=GetTargetDistance())
		{
			// StartCoroutine runs up to the first yield at once, so the text shows the target just
			// reached before TargetIndex++ advances it.
			StartCoroutine("ShowRunDistance");
			TargetIndex++;
			AddRunSpeed();
		}
	}
	
	private IEnumerator ShowRunDistance()
	{
		DistanceTextTran.GetComponent<EasyFontTextMesh>().text=GetTargetDistance()+"m";
		// The text bounces to y 200, stays for 2.5 s, then moves to y 500.
		HOTween.To(DistanceTextTran, 1.5f, new TweenParms().Prop("localPosition", new Vector3(0,200,0)).Ease(EaseType.EaseOutBounce));
		yield return new WaitForSeconds(2.5f);
		HOTween.To(DistanceTextTran, 1.5f, new TweenParms().Prop("localPosition", new Vector3(0,500,0)).Ease(EaseType.EaseOutBounce));
	}
	
	private void AddRunSpeed()
	{
		// Speed rises by 2 for each milestone, only while below maxRunSpeed.
		if(MonoSingletonBase<GameData>.Instance.IsWuJingMode 
			&& MonoSingletonBase<GameData>.Instance.runSpeed<MonoSingletonBase<GameData>.Instance.maxRunSpeed)
		{
			MonoSingletonBase<GameData>.Instance.runSpeed+=2;
			MonoSingletonBase<GameData>.Instance.origRunSpeed+=2;
		}
	}
	
}
