using PathologicalGames;
using UnityEngine;

/// <summary>
/// Lays the opening road pieces, spawned by RoadType name from the road pool.
/// </summary>
public class CreateRoadManage : MonoSingletonBase<CreateRoadManage>
{
    public RoadType startRoadType = RoadType.ForestStraight;
    public int startRoadCount = 3;
    public float roadLength = 60f;

    public void Init()
    {
        SpawnPool roadPool = PoolManager.Pools["RoadPool"];
        for (int i = 0; i < startRoadCount; i++)
        {
            Transform road = roadPool.Spawn(startRoadType.ToString(), transform);
            road.localPosition = new Vector3(0, 0, i * roadLength);
        }
    }
}
