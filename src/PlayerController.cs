using UnityEngine;

/// <summary>
/// The runner, tagged "Player". Init puts it on the middle road and starts the run; its trigger
/// hands touched items their GetItem and the groups it leaves to CreateItemGroupManage.
/// </summary>
public class PlayerController : MonoSingletonBase<PlayerController>
{
    public enum RoadPosition
    {
        Left,
        Middle,
        Right
    }

    public enum MustKillKind
    {
        WuKong,
        BaJie,
        BaiGu
    }

    public ParticleSystem GetNewPropParticle;
    public ParticleSystem GetScoreParticle;
    public ParticleSystem GetNLDouParticle;
    /// <summary>
    /// Distance between two roads.
    /// </summary>
    public float roadWidth = 2.5f;
    /// <summary>
    /// Props closer than this are pulled in while the magnet is on.
    /// </summary>
    public float magnetRange = 10f;
    public bool isCanTouch;
    public bool IsMustKilling;
    public MustKillKind curMustkill;
    public RoadPosition curRoadPosition;
    /// <summary>
    /// Seconds of magnet left; the magnet is on while above zero.
    /// </summary>
    public float magnetTime;

    public void Init()
    {
        SetPlayerPostion(RoadPosition.Middle);
        isCanTouch = true;
        IsMustKilling = false;
        magnetTime = 0;
        MonoSingletonBase<GameData>.Instance.isStartRun = true;
    }

    public void SetPlayerPostion(RoadPosition roadPosition)
    {
        curRoadPosition = roadPosition;
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(((int)roadPosition - 1) * roadWidth, pos.y, pos.z);
    }

    public void StartMagnetCheck(float useTime)
    {
        magnetTime = useTime;
    }

    void Update()
    {
        if (magnetTime <= 0)
        {
            return;
        }
        magnetTime -= Time.deltaTime;
        foreach (ItemGroup group in MonoSingletonBase<CreateItemGroupManage>.Instance.itemGroupList)
        {
            foreach (Transform item in group.itemList)
            {
                PropsBase props = item.GetComponent<PropsBase>();
                if (props != null && item.gameObject.activeSelf && !props.isUseAbsorbing
                    && Vector3.Distance(item.position, transform.position) < magnetRange)
                {
                    props.isUseAbsorbing = true;
                    props.UseAbsorbAnim(transform);
                }
            }
        }
    }

    public void PlayGetNewPropParticle()
    {
        GetNewPropParticle.Play();
    }

    public void PlayGetScoreParticle()
    {
        GetScoreParticle.Play();
    }

    public void PlayGetNLDouParticle()
    {
        GetNLDouParticle.Play();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Item"))
        {
            other.GetComponent<ItemBase>().GetItem();
        }
        else if (other.name == "LeaveItemGroupCollider")
        {
            MonoSingletonBase<CreateItemGroupManage>.Instance.RecycleItemGroup(other.transform.parent.GetComponent<ItemGroup>());
        }
    }
}
