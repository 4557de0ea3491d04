/*
 * Sprite animator driven by tk2dUITime.deltaTime, which keeps advancing even when Time.timeScale
 * is near zero.
 */
using UnityEngine;

[AddComponentMenu("2D Toolkit/UI/Core/tk2dUISpriteAnimator")]
public class tk2dUISpriteAnimator : tk2dSpriteAnimator
{
	public override void LateUpdate() 
	{
		UpdateAnimation(tk2dUITime.deltaTime);
	}
}
