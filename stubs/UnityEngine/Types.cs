// Stand-in for Unity's small types: yield instructions, Coroutine, inspector attributes, Touch.
using System;
using System.Collections;

namespace UnityEngine;

public class YieldInstruction
{
}

/// <summary>
/// Resumes the coroutine once that many seconds of game time have passed.
/// </summary>
public sealed class WaitForSeconds : YieldInstruction
{
    internal readonly float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}

/// <summary>
/// Resumes the coroutine after LateUpdate of the current frame (of the next one when yielded
/// outside a frame or at its end).
/// </summary>
public sealed class WaitForEndOfFrame : YieldInstruction
{
}

/// <summary>
/// A running coroutine. Anything yielded other than WaitForSeconds and WaitForEndOfFrame
/// (null, a number) resumes it on the next frame.
/// </summary>
public sealed class Coroutine : YieldInstruction
{
    internal MonoBehaviour owner;
    internal IEnumerator routine;
    internal string methodName;
    internal bool stopped;
    bool atEndOfFrame;
    int frame;
    float resumeAt;

    internal void Step()
    {
        if (!routine.MoveNext())
        {
            Host.StopCoroutines(c => c == this);
            return;
        }
        atEndOfFrame = routine.Current is WaitForEndOfFrame;
        frame = atEndOfFrame && Host.inFrame && !Host.atEndOfFrame ? Time.frameCount : Time.frameCount + 1;
        resumeAt = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
    }

    internal bool IsDue(bool endOfFrame) => !stopped && atEndOfFrame == endOfFrame && frame <= Time.frameCount && Host.Reached(resumeAt);
}

[AttributeUsage(AttributeTargets.Field)]
public sealed class HideInInspector : Attribute
{
}

[AttributeUsage(AttributeTargets.Class)]
public sealed class AddComponentMenu : Attribute
{
    public AddComponentMenu(string menuName)
    {
    }
}

public enum TouchPhase
{
    Began,
    Moved,
    Stationary,
    Ended,
    Canceled
}

public struct Touch
{
    public TouchPhase phase { get; set; }
    public int fingerId { get; set; }
    public Vector2 position { get; set; }
    public Vector2 deltaPosition { get; set; }
    public float deltaTime { get; set; }
}
