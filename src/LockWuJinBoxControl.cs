/*
 * Slides this popup down from above with a dimmed background, and slides it back up when closed.
 * Show and Hide each kill any running tween on the transform before starting their own. Back
 * ignores input while a tween runs. The challenge button sets the game mode to "XunBao", hides the
 * main interface and this box, and opens the model box.
 */
using UnityEngine;


public class LockWuJinBoxControl : UIBoxBase
{

	/// <summary>
	/// Seconds used by both slide tweens and by the background show and hide calls.
	/// </summary>
	float playTime=0.3f;
	/// <summary>
	/// 隐藏位置
	/// </summary>
	Vector3 hidePos = new Vector3(0, 800, 0);
	public override void Init()
	{
}
	
		public override void Show()
	{
		transform.localPosition = hidePos;
		gameObject.SetActive (true);

		BlackBGControl.Instance.ShowBlackBG(19,playTime,0.5f,EventLayer.UI);
		
		// Killing first lets the new slide start from wherever an interrupted slide stopped.
		Holoville.HOTween.HOTween.Kill(transform);
		Holoville.HOTween.HOTween.To(transform, playTime, 
		                             new Holoville.HOTween.TweenParms()
		                             .Prop("localPosition",new Vector3(0,80,0)).Ease(Holoville.HOTween.EaseType.EaseOutBack)
		                             );
	}
	
	public override void Hide()
	{
		BlackBGControl.Instance.HideBlackBG(playTime);
		UIController.Instance.Hide (UIBoxType.LockWuJinBox);
		EventLayerController.Instance.SetEventLayer (EventLayer.UI);
		
		Holoville.HOTween.HOTween.Kill(transform);
		// HideCall deactivates the object only once the slide up to hidePos has finished.
		Holoville.HOTween.HOTween.To(transform, playTime, 
		                             new Holoville.HOTween.TweenParms()
		                             .Prop("localPosition",hidePos).Ease(Holoville.HOTween.EaseType.EaseInBack).OnComplete(HideCall)
		                             );
	}
	
	public override void Back()
	{
		// Back does nothing while sliding, so a press mid-animation cannot restart Hide or replay
		// the click sound.
		if (Holoville.HOTween.HOTween.IsTweening(transform)) {
			return;
		}
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
		Hide ();
	}
	
	void HideCall()
	{
		gameObject.SetActive(false);
	}
	void ChallengeOnClick()
	{
		AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);

		if (QualitySetting.IsHighQuality) {
			// On high quality, curBoxType is set to the model box right away, although the box
			// itself is only shown 0.2 seconds later.
			UIController.Instance.curBoxType =UIBoxType.ModelBox;
			Invoke("DelayShowModelBox",0.2f);
		}else{
			DelayShowModelBox();
		}
		
		PlayerData.Instance.SetGameMode ("XunBao");

		UIController.Instance.Hide(UIBoxType.MainInterface);
		Hide ();
	}
	void DelayShowModelBox(){
		UIController.Instance.Show(UIBoxType.ModelBox);
	}
	void QuitOnClick()
	{
		Hide ();
	}
}
