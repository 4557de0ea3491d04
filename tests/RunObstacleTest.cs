/*
 * Tests moving obstacles, the must-kill trigger and the ceiling board. Probe is a PropsBase that
 * records the must-kill kind it receives, so the trigger's effect can be read back. Triggers are
 * fired by sending OnTriggerEnter with a collider on a tagged GameObject, and game state flags are
 * set through reflection on GameData.
 */
using PathologicalGames;
using UnityEngine;
using Xunit;

public class RunObstacleTest : GameTest
{
    class Probe : PropsBase
    {
        /// <summary>
        /// Stays null until MustKillEffect is called, which lets the test tell "not reached" apart
        /// from any kind.
        /// </summary>
        public PlayerController.MustKillKind? hit;

        public override void GetItem()
        {
        }

        public override void MustKillEffect(PlayerController.MustKillKind mustKind)
        {
            hit = mustKind;
        }
    }

    [Theory]
    [InlineData("IsPause", false, true)]
    [InlineData("IsPause", true, false)]
    [InlineData("IsDead", true, false)]
    [InlineData("isStartRun", false, false)]
    public void MovingObstacleRunsAtThePlayerOnlyWhileTheRunGoes(string field, bool value, bool moves)
    {
        Scene.Build();
        Play(Frame);
        Transform obstacle = PoolManager.Pools["ItemPool"].Spawn("MovingObstacle", null);
        obstacle.GetComponent<ItemBase>().Init();
        obstacle.localPosition = new Vector3(2.5f, 0, 100);
        // IsPause false keeps the run going. IsPause true, IsDead true or isStartRun false must
        // each stop the obstacle.
        typeof(GameData).GetField(field).SetValue(GameData.Instance, value);
        Play(1f);
        // A running obstacle moves 25 along z toward the player in 1 s and keeps its x lane.
        Assert.Equal(moves ? 75 : 100, obstacle.localPosition.z, 3);
        Assert.Equal(2.5f, obstacle.localPosition.x);
    }

    [Theory]
    [InlineData(true, "Item", true)]
    [InlineData(false, "Item", false)]
    [InlineData(true, "Player", false)]
    public void MustKillReachesOnlyItemsDuringMustKill(bool mustKill, string tag, bool reached)
    {
        PlayerController.Instance.IsMustKilling = mustKill;
        PlayerController.Instance.curMustkill = PlayerController.MustKillKind.BaiGu;
        GameObject other = new GameObject("other") { tag = tag };
        Probe probe = other.AddComponent<Probe>();
        new GameObject("check").AddComponent<MustKillCheck>().gameObject.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
        // Only an object tagged "Item" is reached, and only while IsMustKilling is set. It then
        // receives curMustkill.
        Assert.Equal(reached ? PlayerController.MustKillKind.BaiGu : null, probe.hit);
    }

    [Theory]
    [InlineData("Player", true)]
    [InlineData("Item", false)]
    public void CeilingBoardActsOnlyForThePlayer(string tag, bool acts)
    {
        DingBan board = new GameObject("DingBan").AddComponent<DingBan>();
        board.anim = board.gameObject.AddComponent<Animation>();
        GameObject trigger = new GameObject("Trigger");
        // The trigger is a child of the board, so it acts on its parent's animation.
        trigger.transform.parent = board.transform;
        trigger.AddComponent<DingBanTrigger>();
        trigger.SendMessage("OnTriggerEnter", new GameObject("other") { tag = tag }.AddComponent<Collider>());
        Assert.Equal(acts, board.anim.isPlaying);
    }
}
