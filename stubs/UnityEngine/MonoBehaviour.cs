// Stand-in for Unity's Component, Behaviour and MonoBehaviour: the life-cycle messages found by
// name, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag { get => gameObject.tag; set => gameObject.tag = value; }
    public override string name { get => gameObject.name; set => gameObject.name = value; }
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
    public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);
}

public class Behaviour : Component
{
    internal bool isEnabled = true;

    /// <summary>
    /// Turning a MonoBehaviour on or off on an active GameObject calls OnEnable or OnDisable.
    /// </summary>
    public bool enabled
    {
        get => isEnabled;
        set
        {
            bool changed = isEnabled != value;
            isEnabled = value;
            if (changed && this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
            {
                mb.Send(value ? "OnEnable" : "OnDisable");
            }
        }
    }
}

public class MonoBehaviour : Behaviour
{
    static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
    internal bool awoken;
    internal bool started;

    /// <summary>
    /// The method of that name, any access, on the runtime type or the nearest base type that
    /// declares it, taking no parameter (or, withArg, at most one); else null.
    /// </summary>
    static MethodInfo FindMethod(Type type, string name, bool withArg)
    {
        if (methods.TryGetValue((type, name, withArg), out MethodInfo found))
        {
            return found;
        }
        for (Type t = type; t != null && found == null; t = t.BaseType)
        {
            found = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
                m => m.Name == name && m.GetParameters().Length <= (withArg ? 1 : 0));
        }
        return methods[(type, name, withArg)] = found;
    }

    internal object Send(string methodName, bool withArg = false, object value = null)
    {
        MethodInfo m = FindMethod(GetType(), methodName, withArg);
        object[] args = m?.GetParameters().Length == 1 ? new[] { value } : null;
        return m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    internal void AwakeAndEnable()
    {
        if (!awoken)
        {
            awoken = true;
            Send("Awake");
        }
        if (enabled && !destroyed && gameObject.activeInHierarchy)
        {
            Send("OnEnable");
        }
    }

    /// <summary>
    /// Runs the routine at once up to its first yield; Host.PlayFrame resumes it later. Like
    /// Unity, returns null and logs an error when the GameObject is inactive.
    /// </summary>
    public Coroutine StartCoroutine(IEnumerator routine) => Begin(routine, null);

    /// <summary>
    /// Starts the parameterless IEnumerator method of that name (any access).
    /// </summary>
    public Coroutine StartCoroutine(string methodName) => Begin((IEnumerator)Send(methodName), methodName);

    Coroutine Begin(IEnumerator routine, string methodName)
    {
        if (!gameObject.activeInHierarchy)
        {
            Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
            return null;
        }
        var c = new Coroutine { owner = this, routine = routine, methodName = methodName };
        Host.coroutines.Add(c);
        c.Step();
        return c;
    }

    public void StopCoroutine(string methodName) => Host.StopCoroutines(c => c.owner == this && c.methodName == methodName);

    public void StopAllCoroutines() => Host.StopCoroutines(c => c.owner == this);

    /// <summary>
    /// Calls the parameterless method of that name after that many seconds of game time.
    /// </summary>
    public void Invoke(string methodName, float time)
    {
        Host.invokes.Add(new Host.PendingInvoke { owner = this, methodName = methodName, at = Time.time + time, frame = Time.frameCount });
    }
}
