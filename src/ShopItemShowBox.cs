/*
 * Popup that shows a single shop item with a buy button and handles its payment itself, with
 * special handling for the Power and DoubleCoin items. Init(int) pulls the name, icon and counts
 * from ShopData and chooses a PayJsonType from the item type. That type's PayJsonData entry sets
 * the button text, hint text, colours and close-button look. Show and Hide animate scale with
 * DOTween tweens tagged "ShopItemShowBox", so each new animation kills the previous one. A
 * "Success" payment grants the reward and hides the box.
 */
using UnityEngine;
using DG.Tweening;

public class ShopItemShowBox : UIBoxBase {

	public EasyFontTextMesh TitleText;
	public EasyFontTextMesh DescText;
	public EasyFontTextMesh GetBtText;
	public EasyFontTextMesh AddCount;
	public tk2dSprite GiftType;
	public tk2dTextMesh GiftCount;
	public tk2dSprite CloseBtSprite;
	//由于与其他界面不同，展示该界面是显示内部数值传进来的
	//所以要创建一个单例
	static public ShopItemShowBox Instance;
	
	//用于存储物品ID
	private int ItemID;
	//购买数量
	private int buyCount;
	//赠送数量
	private int giftCount;
	/// <summary>
	/// Selects both the PayJsonType used for the texts and the reward granted in PayCallBack.
	/// </summary>
	private ShopItemType shopItemType;
	/// <summary>
	/// Set only for Power and DoubleCoin; ConfirmBtOnClick uses it to look up the pay code.
	/// </summary>
	private PayItemType payItemType;

	//弹出界面
	public override void Show()
	{
		
		// The box starts at zero scale at the origin so the tween can grow it. Killing the tagged
		// tween without completing it stops a running hide from reaching HideCall and deactivating
		// the box.
		transform.localScale = Vector3.zero;	
		transform.localPosition = Vector3.zero;
		gameObject.SetActive(true);
		BlackBGControl.Instance.ShowBlackBG();
		DOTween.Kill("ShopItemShowBox", false);
		// High quality gets a 0.5 s elastic pop; otherwise the box uses a plain 0.3 s scale.
		if (QualitySetting.IsHighQuality)
		{
			transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutElastic).SetId("ShopItemShowBox");
		}
		else
		{
			transform.DOScale(Vector3.one, 0.3f).SetId("ShopItemShowBox");
		}
		
	}

	//返回界面
	public override void Hide()
	{
		DOTween.Kill("ShopItemShowBox", false);
		BlackBGControl.Instance.HideBlackBG();
		// Deactivation and the event-layer reset wait until the shrink finishes, in HideCall.
		transform.DOScale(Vector3.zero, 0.3f).SetId("ShopItemShowBox").OnComplete(HideCall);
	}

	private void HideCall()
	{
		MonoSingletonBase<EventLayerController>.Instance.SetEventLayer(EventLayer.UI);
		this.gameObject.SetActive(false);
	}
	
	//激活时初始化
	public override void Init()
	{
		// Registers the static Instance so callers can reach this box and pass item data into it.
		Instance = this;
	}
	
	//获取该物品的数据
	public void Init(int itemID)
	{
		ItemID = itemID; 

		//获取物品名改变标题文本
		TitleText.text = ShopData.Instance.GetName(itemID);

		shopItemType = (ShopItemType)System.Enum.Parse(typeof(ShopItemType), ShopData.Instance.GetBuyType(ItemID));

		string buttonText; string hintText;

		// Defaults to Shop, with DoubleCoin mapped to Jubaopeng and Power to PowerGift. This key
		// selects every PayJsonData text and style below.
		PayJsonType payJsonType=PayJsonType.Shop;
		switch (shopItemType)
		{
			case ShopItemType.DoubleCoin:
				payJsonType=PayJsonType.Jubaopeng;
				break;
			case ShopItemType.Power:
				payJsonType=PayJsonType.PowerGift;
				break;
		}

		// When PayJsonData controls the button, its text is built from the cost, capped at 20 on
		// DianXin. Otherwise PayData supplies a fixed button name.
		if (SingletonBase<PayJsonData>.Instance.GetIsJsonCtrlBt())
		{
			float tempcost = PayData.Instance.GetCost(ShopData.Instance.GetPayDataID(itemID));

			if (PlatformSetting.Instance.PlatformType == PlatformItemType.DianXin)
			{
				tempcost = (tempcost > 20) ? 20 : tempcost;

			}
			buttonText = SingletonBase<PayJsonData>.Instance.GetButtonText(payJsonType,tempcost);
		}
		else
		{
			buttonText = PayData.Instance.GetPayBtName(ShopData.Instance.GetPayDataID(itemID));
		}
		if (PlatformSetting.Instance.PlatformType == PlatformItemType.DianXin)
		{
			// On DianXin every occurrence of "30" in the hint text becomes "20".
			hintText = SingletonBase<PayJsonData>.Instance.GetHintText(payJsonType).Replace("30","20");

		}
		else
		{
			hintText = SingletonBase<PayJsonData>.Instance.GetHintText(payJsonType);
		}
		// When the hint depends on the button, the description is the button text in double quotes
		// followed by the hint. For example, button Buy and hint now give "Buy"now.
		if (SingletonBase<PayJsonData>.Instance.GetHintTextDependOnBt())
		{
			DescText.text = "\"" + buttonText + "\"" + hintText;
		}
		else
		{
			DescText.text = hintText;
		}

		CloseBtSprite.SetSprite(SingletonBase<PayJsonData>.Instance.GetCloseBtSprite(payJsonType));
		CloseBtSprite.scale = SingletonBase<PayJsonData>.Instance.GetCloseBtScale(payJsonType);
		DescText.FontColorTop = SingletonBase<PayJsonData>.Instance.GetHintTextColor(payJsonType);
		DescText.FontColorBottom = SingletonBase<PayJsonData>.Instance.GetHintTextColor(payJsonType);

		// Shadow and outline colours are applied only when those effects are already enabled on
		// the text mesh.
		if (DescText.EnableShadow)
		{
			DescText.ShadowColor = SingletonBase<PayJsonData>.Instance.GetHintTextShadowColor(payJsonType);
		}
		if (DescText.EnableOutline)
		{
			DescText.OutlineColor = SingletonBase<PayJsonData>.Instance.GetHintTextOutlineColor(payJsonType);
		}

		GetBtText.text = buttonText;

		//获取折扣文本
		string discountText = ShopData.Instance.GetDiscountText(itemID);
		// A discount of "0" is shown as empty text.
		if (discountText.CompareTo("0") == 0)
		{
			discountText = string.Empty;
		}
		AddCount.text = discountText;
		
		//改变物品ICON
		GiftType.SetSprite(ShopData.Instance.GetIconSpriteName(itemID));

		// Only Power shows and parses counts. PayCallBack then adds buy plus gift, so 10 bought
		// and 5 gifted add 15 strength.
		if (shopItemType == ShopItemType.Power)
		{
			payItemType = PayItemType.PowerGift;

			GiftCount.gameObject.SetActive(true);
			GiftCount.text = ShopData.Instance.GetBuyCount(ItemID);
			buyCount = int.Parse(GiftCount.text);
			giftCount = int.Parse(ShopData.Instance.GetGiftCount(ItemID));
		}
		else if (shopItemType == ShopItemType.DoubleCoin)
		{
			payItemType = PayItemType.Jubaopeng;

			GiftCount.gameObject.SetActive(false);
		}
	}

	public override void Back()
	{
		Hide();
	}

	//确认购买
	private void ConfirmBtOnClick()
	{
		//传入计费代码
		PayBuild.PayBuildPayManage.Instance.Pay(PayData.Instance.GetPayCode(payItemType), PayCallBack);
	}

	private void CloseBtOnClick()
	{
		Hide();
	}

	//支付回调
	private void PayCallBack(string result)
	{
		//成功	
		if (result.CompareTo("Success") == 0)
		{
			// On success only DoubleCoin and Power grant anything, then the box hides. Any other
			// result logs Fail and leaves the box open.
			switch (shopItemType)
			{
				case ShopItemType.DoubleCoin:
					SingletonBase<PlayerData>.Instance.SetForeverMultipleCoin(1);
					//充钱操作之后记录用户有多少钻石
					CollectInfoEvent.SendEvent(CollectInfoEvent.EventType.Purchase_DoubleCoin_forever, new string[] { "用户钻石数", SingletonBase<PlayerData>.Instance.GetItemNum(PlayerData.ItemType.Jewel).ToString() });
					Debug.Log(CollectInfoEvent.EventType.Purchase_DoubleCoin_forever + "用户钻石数" + SingletonBase<PlayerData>.Instance.GetItemNum(PlayerData.ItemType.Jewel).ToString());
					break;
				case ShopItemType.Power:
					SingletonBase<PlayerData>.Instance.AddStrength(buyCount + giftCount);
					CollectInfoEvent.SendEvent(CollectInfoEvent.EventType.Purchase_Strength_Gift, new string[] { "购买体力值", (buyCount + giftCount).ToString() });
					break;
			}

			Hide();
			return;
		}
		//失败
		Debug.Log("Fail");

	}


}
