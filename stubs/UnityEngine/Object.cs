// Stand-in for Unity's UnityEngine.Object: names, Unity's "fake null" for destroyed objects,
// FindObjectOfType and Instantiate (clones a whole GameObject tree).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Base of everything the engine owns. A destroyed object compares equal to null.
/// </summary>
public class Object
{
    internal bool destroyed;

    public virtual string name { get; set; }

    /// <summary>
    /// The first component of type T (or deriving from it) on an active GameObject, else null.
    /// </summary>
    public static T FindObjectOfType<T>() where T : Object
    {
        foreach (GameObject go in GameObject.all.ToArray())
        {
            T found = go.activeInHierarchy ? go.GetComponent<T>() : null;
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

    /// <summary>
    /// Clones the GameObject tree of a GameObject or Component (tags, active states, components
    /// with their public fields). References into the tree point to the
    /// clones. Returns the clone of the original.
    /// </summary>
    public static Object Instantiate(Object original)
    {
        if (original == null)
        {
            throw new ArgumentException("The Object you want to instantiate is null.");
        }
        GameObject source = original as GameObject ?? ((Component)original).gameObject;
        var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
        GameObject copy = CloneTree(source, map);
        copy.name = source.name + "(Clone)";
        copy.transform.localPosition = source.transform.position;
        foreach (KeyValuePair<Object, Object> pair in map)
        {
            if (pair.Key is Component from && !(from is Transform))
            {
                CopyFields(from, (Component)pair.Value, map);
            }
        }
        if (copy.activeSelf)
        {
            copy.OnActiveChanged(true);
        }
        return map[original];
    }

    static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
    {
        var copy = new GameObject(source.name) { tag = source.tag };
        copy.SetActiveQuietly(source.activeSelf);
        copy.transform.localPosition = source.transform.localPosition;
        copy.transform.localScale = source.transform.localScale;
        map[source] = copy;
        map[source.transform] = copy.transform;
        foreach (Component c in source.components)
        {
            if (!(c is Transform))
            {
                map[c] = copy.AddRaw(c.GetType());
            }
        }
        foreach (Transform child in source.transform)
        {
            CloneTree(child.gameObject, map).transform.SetParentQuietly(copy.transform);
        }
        return copy;
    }

    static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
    {
        if (from is Behaviour b)
        {
            ((Behaviour)to).isEnabled = b.isEnabled;
        }
        for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (f.IsPublic && !f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                {
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }
    }

    /// <summary>
    /// An Object of the tree becomes its clone; arrays and lists are copied, remapped alike.
    /// </summary>
    static object Remap(object value, Dictionary<Object, Object> map)
    {
        if (value is Object o)
        {
            return map.TryGetValue(o, out Object clone) ? clone : o;
        }
        if (value is Array array)
        {
            var copy = (Array)array.Clone();
            if (copy is Object[] objects)
            {
                for (int i = 0; i < objects.Length; i++)
                {
                    objects[i] = (Object)Remap(objects[i], map);
                }
            }
            return copy;
        }
        if (value is IList list && value.GetType().IsGenericType)
        {
            var copy = (IList)Activator.CreateInstance(value.GetType());
            foreach (object item in list)
            {
                copy.Add(Remap(item, map));
            }
            return copy;
        }
        return value;
    }

    static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

    public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);

    public static bool operator !=(Object a, Object b) => !(a == b);

    public static implicit operator bool(Object o) => !IsNull(o);

    public override bool Equals(object other) => other == null ? destroyed : ReferenceEquals(this, other);

    public override int GetHashCode() => base.GetHashCode();
}
