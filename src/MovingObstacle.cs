/*
 * Obstacle that, once its animation starts, moves itself backward every frame while it is active,
 * and holds still whenever the game is paused, not yet running, or the player is dead.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 游动障碍物 代码控制移动
/// </summary>
public class MovingObstacle : ObstacleBase
{
    private float speed = 25f;
    private Vector3 runDirect = Vector3.back;

    public override void PlayItemAnimation()
    {

        StartCoroutine(MovingItem());
    }
    IEnumerator MovingItem()
    {
        while (gameObject.activeInHierarchy)
        {
            while (MonoSingletonBase<GameData>.Instance.IsPause || !MonoSingletonBase<GameData>.Instance.isStartRun || MonoSingletonBase<GameData>.Instance.IsDead)
            {
                yield return 0;
            }
            // Translate uses local space by default; at 25 units per second and 60 fps, this is
            // about 0.42 units per frame.
            transform.Translate(runDirect * speed * Time.deltaTime);
            yield return 0;
        }
    }
}
