// Stand-in for Unity's UnityEngine.Transform: the hierarchy and positions (no rotation; scale
// does not enter position math).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component, IEnumerable
{
    readonly List<Transform> children = new List<Transform>();
    Transform parentTransform;

    public Vector3 localPosition { get; set; }

    public Vector3 localScale { get; set; } = Vector3.one;

    /// <summary>
    /// Parent position plus localPosition; setting it keeps that relation.
    /// </summary>
    public Vector3 position
    {
        get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
        set => localPosition = parentTransform == null ? value : value - parentTransform.position;
    }

    /// <summary>
    /// Setting moves this transform between the children lists and keeps localPosition.
    /// </summary>
    public Transform parent
    {
        get => parentTransform;
        set => SetParent(value);
    }

    public void SetParent(Transform parent)
    {
        bool was = gameObject.activeInHierarchy;
        SetParentQuietly(parent);
        if (was != gameObject.activeInHierarchy)
        {
            gameObject.OnActiveChanged(!was);
        }
    }

    internal void SetParentQuietly(Transform parent)
    {
        parentTransform?.children.Remove(this);
        parentTransform = parent;
        parent?.children.Add(this);
    }

    public int childCount => children.Count;

    public Transform GetChild(int index) => children[index];

    public Transform FindChild(string name) => children.Find(c => c.name == name);

    public void Translate(Vector3 translation) => localPosition += translation;

    public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
}
