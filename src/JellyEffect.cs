/*
 * Shakes this object's scale with DOTween while it is enabled, and restarts the shake from
 * OriScale whenever Refresh is set.
 */
using UnityEngine;
using DG.Tweening;

public class JellyEffect : MonoBehaviour
{

		public DG.Tweening.LoopType EffectLoopType;
		public DG.Tweening.Ease TweenEaseType = Ease.Linear;
		public Vector3 OriScale = Vector3.one;
		public float Duration = 1f;
		public float Strenth = 1f;
		public int Vibrato = 10;
		public float Randomness = 90f;
		public float DelayTime = 0f;
		/// <summary>
		/// When false, SetLoops gets 0 and the shake plays once.
		/// </summary>
		public bool isLooped = true;

		public bool Refresh = false;
	
		void Update ()
		{
				if (Refresh) {
						StopJellyEffect ();
						StartJellyEffect ();
						// Cleared after the restart so one set of Refresh restarts the shake once.
						Refresh = false;
				}
		}

		void OnEnable ()
		{
				StartJellyEffect ();
		}
	
		void OnDisable ()
		{
				StopJellyEffect ();
		}

		private void StartJellyEffect ()
		{
				this.transform.localScale = OriScale;
				// -1 loops forever. StopJellyEffect kills the tweens on this transform.
				this.transform.DOShakeScale (Duration, Strenth, Vibrato, Randomness)
						.SetEase (TweenEaseType)
						.SetId ("JellyEffect" + this.gameObject.name)
						.SetLoops (isLooped ? -1 : 0, EffectLoopType)
						.SetDelay (DelayTime);
						
				
		}

		private void StopJellyEffect ()
		{
				// Resets the scale first, so a shake stopped partway does not leave the object
				// distorted.
				this.transform.localScale = OriScale;
				// Kills by transform target, not by the string id given in StartJellyEffect.
				DOTween.Kill (this.transform);
		}
}
