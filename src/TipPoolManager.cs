using UnityEngine;

/// <summary>
/// Shows the run's short tips (amounts picked up, special events) and the charge particles.
/// </summary>
public class TipPoolManager : MonoSingletonBase<TipPoolManager>
{
    public enum CNParticleType
    {
        Red
    }

    /// <summary>
    /// Charge particles, indexed by CNParticleType.
    /// </summary>
    public ParticleSystem[] chongNengParticles = new ParticleSystem[0];
    public string curTipText;

    public void StringShow(TipType tipType, int num)
    {
        ShowTip("+" + num);
    }

    public void ShowSpecialEventsText(ItemType itemType)
    {
        ShowTip(itemType.ToString());
    }

    public void SpawnChongNeng(CNParticleType type)
    {
        chongNengParticles[(int)type].Play();
    }

    private void ShowTip(string text)
    {
        curTipText = text;
        Debug.Log("Tip " + text);
    }
}
