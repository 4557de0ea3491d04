// Stand-in for the DOTween tween library (DG.Tweening): scales or shakes a Transform's localScale
// frame by frame, with loops, delay and ids. Easing is linear and every LoopType restarts.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening;

public enum Ease
{
    Linear,
    OutElastic
}

public enum LoopType
{
    Restart
}

public delegate void TweenCallback();

/// <summary>
/// Scales from the scale at its start to endValue, or shakes around the scale at its start.
/// </summary>
public class Tweener
{
    internal Transform target;
    internal Vector3 endValue;
    internal bool shake;
    internal float strength;
    internal int vibrato;
    internal float duration;
    internal object id;
    int loops = 1;
    float delay;
    float elapsed;
    bool started;
    Vector3 startValue;
    int loop;
    int shakeIndex = -1;
    Vector3 shakeOffset;
    TweenCallback onComplete;

    public Tweener SetEase(Ease ease) => this;

    public Tweener SetId(object id)
    {
        this.id = id;
        return this;
    }

    /// <summary>
    /// -1 loops forever; 0 or 1 plays once.
    /// </summary>
    public Tweener SetLoops(int loops, LoopType loopType)
    {
        this.loops = loops == 0 ? 1 : loops;
        return this;
    }

    public Tweener SetDelay(float delay)
    {
        this.delay = delay;
        return this;
    }

    public Tweener OnComplete(TweenCallback action)
    {
        onComplete = action;
        return this;
    }

    internal void Step(float deltaTime)
    {
        elapsed += deltaTime;
        if (elapsed < delay)
        {
            return;
        }
        if (!started)
        {
            started = true;
            startValue = target.localScale;
        }
        float played = elapsed - delay;
        int now = (int)(played / duration);
        if (loops >= 0 && now >= loops)
        {
            Complete();
        }
        else if (shake && now != loop)
        {
            // A shake loop just ended: this frame shows the start value.
            loop = now;
            shakeIndex = -1;
            target.localScale = startValue;
        }
        else
        {
            target.localScale = ValueAt(played / duration - now);
        }
    }

    Vector3 ValueAt(float t)
    {
        if (shake)
        {
            int index = (int)(t * duration * vibrato);
            if (index != shakeIndex)
            {
                shakeIndex = index;
                float size = strength * (1 - t);
                shakeOffset = new Vector3(Random.Range(-size, size), Random.Range(-size, size), Random.Range(-size, size));
            }
            return startValue + shakeOffset;
        }
        return Vector3.Lerp(startValue, endValue, t);
    }

    /// <summary>
    /// Jumps to the end value (the start value for a shake) and calls OnComplete.
    /// </summary>
    internal void Complete()
    {
        if (!started)
        {
            startValue = target.localScale;
        }
        target.localScale = shake ? startValue : endValue;
        DOTween.tweens.Remove(this);
        onComplete?.Invoke();
    }
}

public static class DOTween
{
    internal static readonly List<Tweener> tweens = new List<Tweener>();
    static DOTweenUpdater updater;

    /// <summary>
    /// Adds a tween, making the updater component on first use (and again, with the old tweens
    /// forgotten, once Host.Clear destroyed it).
    /// </summary>
    internal static Tweener Add(Tweener tweener)
    {
        if (updater == null)
        {
            tweens.Clear();
            updater = new GameObject("DOTween").AddComponent<DOTweenUpdater>();
        }
        tweens.Add(tweener);
        return tweener;
    }

    /// <summary>
    /// Kills the tweens with that id or target; with complete they first jump to their end and call
    /// OnComplete.
    /// </summary>
    public static void Kill(object id, bool complete = false)
    {
        foreach (Tweener t in tweens.FindAll(t => Equals(t.id, id) || Equals(t.target, id)))
        {
            if (complete)
            {
                t.Complete();
            }
            tweens.Remove(t);
        }
    }

    internal static void Update()
    {
        foreach (Tweener t in tweens.ToArray())
        {
            if (tweens.Contains(t))
            {
                t.Step(Time.deltaTime);
            }
        }
    }
}

public static class ShortcutExtensions
{
    public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
    {
        return DOTween.Add(new Tweener { target = target, endValue = endValue, duration = duration });
    }

    /// <summary>
    /// Shakes localScale around its start value by random offsets of up to strength, vibrato
    /// times a second, fading out over each loop. randomness is not used.
    /// </summary>
    public static Tweener DOShakeScale(this Transform target, float duration, float strength, int vibrato, float randomness)
    {
        return DOTween.Add(new Tweener { target = target, duration = duration, shake = true, strength = strength, vibrato = vibrato });
    }
}

/// <summary>
/// The component DOTween adds to its own GameObject to advance the tweens every frame.
/// </summary>
internal class DOTweenUpdater : MonoBehaviour
{
    void Update() => DOTween.Update();
}
