// Stand-in for Unity's player loop. The stand-in's own API, not Unity's: the host plays frames,
// holds keys and clears the world for tests.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Host
{
    internal sealed class PendingInvoke
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal float at;
        internal int frame;
    }

    internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
    internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
    internal static readonly HashSet<string> keys = new HashSet<string>();
    internal static bool inFrame;
    internal static bool atEndOfFrame;

    /// <summary>
    /// Plays one frame of that real length: Time advances, then Start for new components,
    /// Update, due coroutines and Invokes, LateUpdate, and the WaitForEndOfFrame resumes.
    /// What is added or activated during the frame takes part from the next frame on.
    /// </summary>
    public static void PlayFrame(float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        Time.realtimeSinceStartup += seconds;
        Time.frameCount++;
        var live = new List<MonoBehaviour>();
        foreach (GameObject go in GameObject.all.ToArray())
        {
            if (go.activeInHierarchy)
            {
                live.AddRange(go.components.OfType<MonoBehaviour>().Where(mb => mb.enabled));
            }
        }
        inFrame = true;
        try
        {
            foreach (MonoBehaviour mb in live)
            {
                if (!mb.started && IsLive(mb))
                {
                    mb.started = true;
                    mb.Send("Start");
                }
            }
            Send(live, "Update");
            ResumeCoroutines(false);
            foreach (PendingInvoke i in invokes.ToArray())
            {
                if (i.frame < Time.frameCount && Reached(i.at) && invokes.Remove(i))
                {
                    i.owner.Send(i.methodName);
                }
            }
            Send(live, "LateUpdate");
            atEndOfFrame = true;
            ResumeCoroutines(true);
        }
        finally
        {
            keys.Clear();
            inFrame = atEndOfFrame = false;
        }
    }

    /// <summary>
    /// Input.GetKeyDown(name) is true during the next played frame.
    /// </summary>
    public static void HoldKey(string name) => keys.Add(name);

    /// <summary>
    /// A fresh world: every GameObject and component is destroyed (equal to null), coroutines,
    /// Invokes and held keys are dropped, Time restarts and PlayerPrefs is emptied.
    /// </summary>
    public static void Clear()
    {
        foreach (GameObject go in GameObject.all)
        {
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
        }
        GameObject.all.Clear();
        StopCoroutines(c => true);
        invokes.Clear();
        keys.Clear();
        Time.Reset();
        PlayerPrefs.values.Clear();
    }

    static bool IsLive(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;

    static void Send(List<MonoBehaviour> live, string message)
    {
        foreach (MonoBehaviour mb in live)
        {
            if (IsLive(mb))
            {
                mb.Send(message);
            }
        }
    }

    static void ResumeCoroutines(bool endOfFrame)
    {
        foreach (Coroutine c in coroutines.ToArray())
        {
            if (c.IsDue(endOfFrame))
            {
                c.Step();
            }
        }
    }

    internal static void StopCoroutines(Predicate<Coroutine> match)
    {
        coroutines.ForEach(c => c.stopped |= match(c));
        coroutines.RemoveAll(c => c.stopped);
    }

    /// <summary>
    /// Whether game time has reached that moment, with a tenth of a millisecond of slack for
    /// float sums of frame times.
    /// </summary>
    internal static bool Reached(float moment) => Time.time >= moment - 1e-4f;
}
