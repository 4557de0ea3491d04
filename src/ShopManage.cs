using System;
using UnityEngine;

/// <summary>
/// The shop's second confirm box: shown before a buy, its sure button calls back the buy.
/// </summary>
public class ShopManage : MonoSingletonBase<ShopManage>
{
    /// <summary>
    /// The confirm box; when null, this component's own GameObject is the box.
    /// </summary>
    public GameObject SecondConfirmBuyBox;

    private Action onSure;

    private GameObject Box
    {
        get { return SecondConfirmBuyBox != null ? SecondConfirmBuyBox : gameObject; }
    }

    /// <summary>
    /// Shows the confirm box at the position; its sure button will call onSure.
    /// </summary>
    public void ShowSecondConfirmBuyBox(Action onSure, Vector3 position, int itemId)
    {
        this.onSure = onSure;
        Box.transform.localPosition = position;
        Box.SetActive(true);
    }

    public void HideSecondConfirmBuyBox()
    {
        Box.SetActive(false);
    }

    /// <summary>
    /// The sure button's click.
    /// </summary>
    private void SureOnClick()
    {
        if (onSure != null)
        {
            onSure();
        }
    }
}
