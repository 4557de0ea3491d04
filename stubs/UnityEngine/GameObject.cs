// Stand-in for Unity's UnityEngine.GameObject: components, tag, active state with the life-cycle
// messages it triggers, and SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Keeps a GameObject's components, tag and active state, and runs the MonoBehaviours' Awake,
/// OnEnable and OnDisable when SetActive or AddComponent changes activeInHierarchy.
/// </summary>
public class GameObject : Object
{
    /// <summary>
    /// Every live GameObject, in creation order (the stand-in's scene).
    /// </summary>
    internal static readonly List<GameObject> all = new List<GameObject>();
    internal readonly List<Component> components = new List<Component>();
    bool active = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = (Transform)AddRaw(typeof(Transform));
        all.Add(this);
    }

    /// <summary>
    /// Any string is accepted here, unlike Unity, which throws when a tag that is not defined is
    /// set.
    /// </summary>
    public string tag { get; set; } = "Untagged";

    public Transform transform { get; }

    public GameObject gameObject => this;

    public bool activeSelf => active;

    public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
        bool was = activeInHierarchy;
        active = value;
        if (was != activeInHierarchy)
        {
            OnActiveChanged(!was);
        }
    }

    internal void SetActiveQuietly(bool value)
    {
        active = value;
    }

    /// <summary>
    /// Runs Awake and OnEnable (or OnDisable, stopping the coroutines) over the subtree that
    /// just became active (or inactive).
    /// </summary>
    internal void OnActiveChanged(bool nowActive)
    {
        foreach (Component c in components.ToArray())
        {
            if (c is MonoBehaviour mb && !mb.destroyed)
            {
                if (nowActive)
                {
                    mb.AwakeAndEnable();
                }
                else
                {
                    if (mb.enabled)
                    {
                        mb.Send("OnDisable");
                    }
                    mb.StopAllCoroutines();
                }
            }
        }
        foreach (Transform child in transform)
        {
            if (child.gameObject.activeSelf)
            {
                child.gameObject.OnActiveChanged(nowActive);
            }
        }
    }

    public bool CompareTag(string tag) => this.tag == tag;

    public T GetComponent<T>()
    {
        foreach (Component c in components)
        {
            if (c is T found)
            {
                return found;
            }
        }
        return default(T);
    }

    /// <summary>
    /// Runs Awake and OnEnable at once when the GameObject is active, else on activation.
    /// </summary>
    public T AddComponent<T>() where T : Component
    {
        var c = (T)AddRaw(typeof(T));
        if (c is MonoBehaviour mb && activeInHierarchy)
        {
            mb.AwakeAndEnable();
        }
        return c;
    }

    internal Component AddRaw(Type type)
    {
        var c = (Component)Activator.CreateInstance(type, true);
        c.gameObject = this;
        components.Add(c);
        return c;
    }

    public void SendMessage(string methodName) => Send(methodName, false, null);

    public void SendMessage(string methodName, object value) => Send(methodName, true, value);

    void Send(string methodName, bool withArg, object value)
    {
        if (!activeInHierarchy)
        {
            return;
        }
        foreach (Component c in components.ToArray())
        {
            (c as MonoBehaviour)?.Send(methodName, withArg, value);
        }
    }
}
