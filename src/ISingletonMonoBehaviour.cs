/*
 * Internal interface exposing a read-only flag saying whether the implementer is a singleton
 * object.
 */
using UnityEngine;

internal interface ISingletonMonoBehaviour
{
    bool isSingletonObject { get; }
}
