using System;
using System.Collections.Generic;
using System.Reflection;
using PathologicalGames;
using UnityEngine;

/// <summary>
/// Unity's part for the game scene: builds the objects the scene holds, as the engine would load
/// them, with no scene file, and plays it. GameController starts the game on the first played
/// frame.
/// </summary>
public static class Scene
{
    /// <summary>
    /// The length of a played frame.
    /// </summary>
    public const float Frame = 1f / 30f;

    /// <summary>
    /// The item each prefab of the shipped item groups stands for.
    /// </summary>
    static readonly Dictionary<string, ItemType> itemTypes = new Dictionary<string, ItemType>
    {
        { "Magnet", ItemType.Magnet },
        { "NewAddCoinItem", ItemType.YinYuanBao },
        { "NewAddEnlagerItem", ItemType.ZiJinHuLu },
        { "NewAddScoreItem", ItemType.ChengZi },
        { "NewGuangZhiKuiZengGift", ItemType.NewGuangZhiKuiZengGift },
        { "SpeciaEvents", ItemType.AwardEvent },
        { "MovingObstacle", ItemType.MovingObstacle },
    };

    public static GameController Build()
    {
        new GameObject("tk2dUIManager").AddComponent<tk2dUIManager>();
        Pool("ItemPool", ItemPrefabs());
        Transform group = new GameObject("ItemGroup").transform;
        group.gameObject.AddComponent<ItemGroup>();
        Child(group.gameObject, "LeaveItemGroupCollider").AddComponent<Collider>();
        Pool("ItemGroupPool", new List<Transform> { group });
        Pool("RoadPool", new List<Transform> { new GameObject(RoadType.ForestStraight.ToString()).transform });

        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Collider>();
        Wire(player.AddComponent<PlayerController>());
        Wire(new GameObject("TipPool").AddComponent<TipPoolManager>());
        GameObject distance = new GameObject("RunDistance");
        distance.AddComponent<EasyFontTextMesh>();
        distance.AddComponent<RunDistance>();

        GameObject ui = new GameObject("UI");
        UIBoxBase resumeBox = Child(ui, "GameResumeBox").AddComponent<GameResumeBox>();
        GamePayBox payBox = Child(ui, "GamePayBox").AddComponent<GamePayBox>();
        Wire(payBox);
        resumeBox.gameObject.SetActive(false);
        payBox.gameObject.SetActive(false);
        ui.AddComponent<UIManager>().boxes = new UIBoxBase[] { resumeBox, payBox };
        return new GameObject("GameController").AddComponent<GameController>();
    }

    /// <summary>
    /// One prefab for each item name that the shipped item groups use, named after its script.
    /// </summary>
    static List<Transform> ItemPrefabs()
    {
        List<Transform> prefabs = new List<Transform>();
        int count = ItemGroupData.Instance.GetDifficultyTypeCount(101);
        for (int id = 101; id < 101 + count; id++)
        {
            foreach (string entry in ItemGroupData.Instance.GetItemGroupContent(id).Split('|'))
            {
                string name = entry.Split('^')[0];
                if (prefabs.Exists(p => p.name == name))
                {
                    continue;
                }
                GameObject item = new GameObject(name) { tag = "Item" };
                item.SetActive(false);
                item.AddComponent<Collider>();
                MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(typeof(ItemBase).Assembly.GetType(name));
                ItemBase script = (ItemBase)add.Invoke(item, null);
                script.itemType = itemTypes[name];
                Wire(script);
                prefabs.Add(item.transform);
            }
        }
        return prefabs;
    }

    /// <summary>
    /// Gives each public field that takes an object, a transform, a component or particle systems
    /// a child of that name holding one, as the prefab in the editor does.
    /// </summary>
    public static void Wire(Component script)
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            Type type = field.FieldType;
            if (field.IsStatic)
            {
                continue;
            }
            if (type == typeof(GameObject))
            {
                field.SetValue(script, Child(script.gameObject, field.Name));
            }
            else if (type == typeof(Transform))
            {
                field.SetValue(script, Child(script.gameObject, field.Name).transform);
            }
            else if (typeof(Component).IsAssignableFrom(type))
            {
                MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type);
                field.SetValue(script, add.Invoke(Child(script.gameObject, field.Name), null));
            }
            else if (type == typeof(ParticleSystem[]))
            {
                field.SetValue(script, new[] { Child(script.gameObject, field.Name).AddComponent<ParticleSystem>() });
            }
        }
    }

    /// <summary>
    /// Plays frames of Frame length for that many seconds.
    /// </summary>
    public static void Play(float seconds)
    {
        for (float t = 0; t < seconds - 1e-4f; t += Frame)
        {
            Host.PlayFrame(Frame);
        }
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    static void Pool(string name, List<Transform> prefabs)
    {
        foreach (Transform prefab in prefabs)
        {
            prefab.gameObject.SetActive(false);
        }
        GameObject go = new GameObject(name);
        go.SetActive(false);
        SpawnPool pool = go.AddComponent<SpawnPool>();
        pool.poolName = name;
        pool.prefabs = prefabs;
        go.SetActive(true);
    }
}
