// Stand-in for the HOTween tween library (Holoville.HOTween): tweens fields and properties
// (float, Vector3, Color) of any object by reflection, frame by frame. Easing is linear for every
// EaseType.
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween;

public enum EaseType
{
    EaseOutBounce,
    EaseInExpo,
    EaseInQuint,
    EaseOutBack,
    EaseInBack,
    EaseOutElastic,
    EaseInOutBack
}

/// <summary>
/// What a tween changes (Prop: a field or property name and its end value) and what it calls
/// at the end; built by chaining.
/// </summary>
public class TweenParms
{
    internal readonly Dictionary<string, object> props = new Dictionary<string, object>();
    internal TweenDelegate.TweenCallback onComplete;

    public TweenParms Prop(string propertyName, object endValue)
    {
        props[propertyName] = endValue;
        return this;
    }

    public TweenParms Ease(EaseType easeType) => this;

    public TweenParms OnComplete(TweenDelegate.TweenCallback callback)
    {
        onComplete = callback;
        return this;
    }
}

public class Tweener
{
    internal object target;
    internal float duration;
    internal float elapsed;
    internal TweenParms parms;
    internal readonly Dictionary<string, object> startValues = new Dictionary<string, object>();

    /// <summary>
    /// Advances by deltaTime; at the end sets the exact end values and calls OnComplete.
    /// </summary>
    internal void Step(float deltaTime)
    {
        elapsed += deltaTime;
        float t = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
        foreach (KeyValuePair<string, object> prop in parms.props)
        {
            Set(prop.Key, t >= 1 ? prop.Value : Lerp(startValues[prop.Key], prop.Value, t));
        }
        if (t >= 1 && HOTween.tweens.Remove(this))
        {
            parms.onComplete?.Invoke();
        }
    }

    static object Lerp(object from, object to, float t)
    {
        if (from is Vector3 v)
        {
            return Vector3.Lerp(v, (Vector3)to, t);
        }
        if (from is Color c)
        {
            return Color.Lerp(c, (Color)to, t);
        }
        float f = System.Convert.ToSingle(from);
        return f + (System.Convert.ToSingle(to) - f) * t;
    }

    internal object Get(string name)
    {
        PropertyInfo p = target.GetType().GetProperty(name);
        return p != null ? p.GetValue(target) : target.GetType().GetField(name).GetValue(target);
    }

    void Set(string name, object value)
    {
        PropertyInfo p = target.GetType().GetProperty(name);
        if (p != null)
        {
            p.SetValue(target, value);
        }
        else
        {
            target.GetType().GetField(name).SetValue(target, value);
        }
    }
}

public static class HOTween
{
    internal static readonly List<Tweener> tweens = new List<Tweener>();
    static HOTweenUpdater updater;

    /// <summary>
    /// The running tweens, advanced by an updater component made on first use (and made again,
    /// with the old tweens forgotten, once Host.Clear destroyed it).
    /// </summary>
    static List<Tweener> Tweens
    {
        get
        {
            if (updater == null)
            {
                tweens.Clear();
                updater = new GameObject("HOTween").AddComponent<HOTweenUpdater>();
            }
            return tweens;
        }
    }

    /// <summary>
    /// Tweens each Prop of the target from its value now to its end value over duration
    /// seconds of game time.
    /// </summary>
    public static Tweener To(object target, float duration, TweenParms parms)
    {
        var tweener = new Tweener { target = target, duration = duration, parms = parms };
        foreach (string name in parms.props.Keys)
        {
            tweener.startValues[name] = tweener.Get(name);
        }
        Tweens.Add(tweener);
        return tweener;
    }

    /// <summary>
    /// Removes the target's tweens where they are, without completing them.
    /// </summary>
    public static void Kill(object target) => Tweens.RemoveAll(t => t.target == target);

    public static bool IsTweening(object target) => Tweens.Exists(t => t.target == target);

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

/// <summary>
/// The component HOTween adds to its own GameObject to advance the tweens every frame.
/// </summary>
internal class HOTweenUpdater : MonoBehaviour
{
    void Update() => HOTween.Update();
}
