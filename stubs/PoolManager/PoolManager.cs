// Stand-in for the PoolManager pooling library (PathologicalGames): named pools that reuse
// despawned instances of their prefabs.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames;

public static class PoolManager
{
    /// <summary>
    /// Every pool by its poolName; a pool registers itself in Awake.
    /// </summary>
    public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
}

public class SpawnPool : MonoBehaviour
{
    public string poolName = "";

    /// <summary>
    /// The stand-in's way for the host to give the prefabs; Spawn looks them up by name.
    /// </summary>
    public List<Transform> prefabs = new List<Transform>();

    readonly Dictionary<Transform, string> prefabOfInstance = new Dictionary<Transform, string>();
    readonly List<Transform> despawned = new List<Transform>();

    void Awake()
    {
        PoolManager.Pools[poolName] = this;
    }

    /// <summary>
    /// Reuses a despawned instance of that prefab, or instantiates the prefab; parents the
    /// instance, activates it and returns it.
    /// </summary>
    public Transform Spawn(string prefabName, Transform parent)
    {
        Transform instance = despawned.Find(t => prefabOfInstance[t] == prefabName);
        if (instance != null)
        {
            despawned.Remove(instance);
        }
        else
        {
            instance = Instantiate(prefabs.Find(p => p.name == prefabName));
            prefabOfInstance[instance] = prefabName;
        }
        instance.parent = parent;
        instance.gameObject.SetActive(true);
        return instance;
    }

    public void Despawn(Transform instance, Transform parent)
    {
        instance.gameObject.SetActive(false);
        instance.parent = parent;
        despawned.Add(instance);
    }
}
