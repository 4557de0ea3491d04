/*
 * Drives one row of the shop. Init reads the item's buy and gift types, pay code and counts from
 * ShopData and PayData, then fills in the price button, icon and count labels. A click either
 * starts payment at once or, when PayJsonData reports the shop as activated, first goes through a
 * second confirmation box that calls back into SureBuyOnClick. On a "Success" payment result the
 * bought and gifted amounts are added to PlayerData and an analytics event is sent. The DoubleCoin
 * item instead sets a permanent flag and relabels its button.
 */
using UnityEngine;

public class ShopItem : MonoBehaviour
{
	//buy it button
	public EasyFontTextMesh BuyButtonText;



	//显示Icon的精灵
	public tk2dSprite IconSprite;

	/// <summary>
	/// Collider of the buy button; it is disabled once the permanent double-coin flag is set, so
	/// the button stops receiving hits.
	/// </summary>
	public Collider GetButton;

	//物品的购买部分物体transform
	public Transform BuyPartTran;
	//物品的赠送部分物体transform
	public Transform GiftPartTran;

	//购买物品的数量
	public EasyFontTextMesh BuyCountText;
	//赠送部分显示的文本
	public EasyFontTextMesh GiftCountText;

	public tk2dSprite BuyIconSprite;
	public tk2dSprite GiftIconSprite;

	//购买数量
	private int buyCount;
	//赠送数量
	private int giftCount;

	private int cost;

	//计费代码所在的下标
	private int payCodeIndex;

	/// <summary>
	/// Parsed by enum name from ShopData text; it decides which PlayerData amount a successful
	/// payment raises and whether buyCount is read at all.
	/// </summary>
	private ShopItemType buyType;

	private ShopItemType giftType;

	//该项的物品ID
	private int ItemID;


	/// <summary>
	/// Must run before any click, because it sets ItemID and buyType, which the Set methods and the
	/// payment path all read. Enum.Parse and int.Parse throw if ShopData returns text that is not
	/// an enum name or an integer.
	/// </summary>
	public void Init(int itemId)
	{
		ItemID = itemId;
		
		//获取购买物品与赠送物品的类型
		buyType = (ShopItemType)System.Enum.Parse(typeof(ShopItemType), ShopData.Instance.GetBuyType(ItemID));
		giftType = (ShopItemType)System.Enum.Parse(typeof(ShopItemType), ShopData.Instance.GetGiftType(ItemID));
		//获取计费代码所在的下标
		payCodeIndex = PayData.Instance.GetPayCode(ShopData.Instance.GetPayDataID(ItemID));
		
		//改变购买按钮显示的花费
		SetBuyButtonText();
		//给Icon精灵设置相应的传进来的itemid的图片
		SetIconSprite();
		//改变文本显示的数值
		SetNumberText();

		//获取购买与赠送的数量
		if (buyType != ShopItemType.DoubleCoin)
		{
			// DoubleCoin has no quantity, so its buy count is not parsed and stays 0. Every other
			// type needs an integer string here.
			buyCount = int.Parse(ShopData.Instance.GetBuyCount(ItemID));
		}
		else
		{
			buyCount = 0;
		}

		giftCount = int.Parse(ShopData.Instance.GetGiftCount(ItemID));
	}

	//改变购买按钮显示的花费
	public void SetBuyButtonText()
	{
		// This local float is the price shown on the label; the payment itself uses payCodeIndex.
		float cost = PayData.Instance.GetCost(ShopData.Instance.GetPayDataID(ItemID));

		if (PlatformSetting.Instance.PlatformType == PlatformItemType.DianXin)
		{
			// On DianXin the displayed price is capped at 20, so 30 becomes 20 while 6 stays 6.
			cost = (cost > 20) ? 20 : cost;
		}
		// Once the permanent flag equals 1 the button shows the activated label with its collider
		// off. Otherwise it shows the price followed by the currency character and the collider is
		// turned back on.
		if (buyType == ShopItemType.DoubleCoin && SingletonBase<PlayerData>.Instance.GetForeverMultipleCoin() == 1)
		{
			BuyButtonText.text = "已激活";
			GetButton.enabled = false;
		}
		else
		{
			BuyButtonText.text = cost + "元";
			GetButton.enabled = true;
		}
	}

	//给Icon精灵设置相应的传进来的itemid的图片
	public void SetIconSprite()
	{
		string itemSpriteName = ShopData.Instance.GetIconSpriteName(ItemID);

		// The icon is reset to 70% scale on every call, before the sprite is swapped.
		IconSprite.scale = new Vector3(0.7f, 0.7f, 0.7f);

		IconSprite.SetSprite(itemSpriteName);
	}

	//设置购买与赠送的数量文本
	public void SetNumberText()
	{

		string buyCounts = ShopData.Instance.GetBuyCount(ItemID);
		string giftCounts = ShopData.Instance.GetGiftCount(ItemID);
		string buyIconName = ShopData.Instance.GetBuyIconName(ItemID);
		string giftIconName = ShopData.Instance.GetGiftIconName(ItemID);
		string discountcont = ShopData.Instance.GetDiscountText(ItemID);


		BuyCountText.text = buyCounts;
		// The discount text fills the gift label, and a value of "0" hides that label entirely.
		GiftCountText.gameObject.SetActive(discountcont.CompareTo("0") != 0);
		GiftCountText.text = discountcont;

		//如果图标名字是“0”代表不要图标，取消该图片
		//如果不是“0”，则改变相应的图片	
		if (buyIconName.CompareTo("0") != 0)
		{
			BuyIconSprite.gameObject.SetActive(true);
			BuyIconSprite.SetSprite(buyIconName);
			// With an icon the count sits at x 24, next to the icon; without one it moves to x 40.
			// Only x changes, and y and z are kept.
			BuyCountText.transform.localPosition = new Vector3(24, BuyCountText.transform.localPosition.y, BuyCountText.transform.localPosition.z);
		}
		else
		{
			BuyIconSprite.gameObject.SetActive(false);
			BuyCountText.transform.localPosition = new Vector3(40, BuyCountText.transform.localPosition.y, BuyCountText.transform.localPosition.z);
		}

		if (giftIconName.CompareTo("0") != 0)
		{
			GiftIconSprite.gameObject.SetActive(true);
			GiftIconSprite.SetSprite(giftIconName);
			GiftCountText.transform.localPosition = new Vector3(24, GiftCountText.transform.localPosition.y, GiftCountText.transform.localPosition.z);
		}
		else
		{
			GiftIconSprite.gameObject.SetActive(false);
			GiftCountText.transform.localPosition = new Vector3(40, GiftCountText.transform.localPosition.y, GiftCountText.transform.localPosition.z);
		}
	}

	//购买的按钮的响应函数
	private void BuyOnClick()
	{


		// When the shop entry is activated in PayJsonData, the purchase waits for the confirmation
		// box, which receives SureBuyOnClick as its confirm action. Otherwise payment starts
		// immediately.
		if (SingletonBase<PayJsonData>.Instance.GetIsActivedState(PayJsonType.Shop))
		{
			AudioManger.Instance.PlaySound(AudioManger.SoundName.CashMachine);
			ShopManage.Instance.ShowSecondConfirmBuyBox(SureBuyOnClick, transform.localPosition,ItemID);
		}
		else
		{
			SureBuyOnClick();
		}


	}

	/// <summary>
	/// Reached both from the confirmation box and directly from BuyOnClick; the payment result
	/// arrives later in PayCallBack.
	/// </summary>
	private void SureBuyOnClick()
	{
		//如果为双倍金币激活码则判断是否之前购买了，购买了则不响应，否则激活
		if (buyType == ShopItemType.DoubleCoin && SingletonBase<PlayerData>.Instance.GetForeverMultipleCoin() == 1)
		{
			return;
		}
		//传入计费代码
		PayBuild.PayBuildPayManage.Instance.Pay(payCodeIndex, PayCallBack);
	}

	//支付回调
	private void PayCallBack(string result)
	{
		//成功	
		if (result.CompareTo("Success") == 0)
		{
			// Only an exact "Success" result grants anything; any other string just logs Fail.
			ShopManage.Instance.HideSecondConfirmBuyBox();
			//根据购买物品类型增加玩家道具
			switch (buyType)
			{
				case ShopItemType.DoubleCoin:
					SingletonBase<PlayerData>.Instance.SetForeverMultipleCoin(1);
					//充钱操作之后记录用户有多少钻石
					CollectInfoEvent.SendEvent(CollectInfoEvent.EventType.Purchase_DoubleCoin_forever, new string[] { "用户钻石数", SingletonBase<PlayerData>.Instance.GetItemNum(PlayerData.ItemType.Jewel).ToString() });
					Debug.Log(CollectInfoEvent.EventType.Purchase_DoubleCoin_forever+"用户钻石数"+SingletonBase<PlayerData>.Instance.GetItemNum(PlayerData.ItemType.Jewel).ToString());
					BuyButtonText.text = "已激活";
					break;
				case ShopItemType.Coin:
					SingletonBase<PlayerData>.Instance.AddItemNum(PlayerData.ItemType.Coin, buyCount);
					//充钱操作之后记录用户有多少钻石
					CollectInfoEvent.SendEventWithCount(CollectInfoEvent.EventType.Purchase_Gold_, (buyCount + giftCount).ToString(), new string[] { "用户钻石数", SingletonBase<PlayerData>.Instance.GetItemNum(PlayerData.ItemType.Jewel).ToString() });
					Debug.Log(CollectInfoEvent.EventType.Purchase_Gold_ + (buyCount + giftCount).ToString() + "用户钻石数" + SingletonBase<PlayerData>.Instance.GetItemNum(PlayerData.ItemType.Jewel).ToString());
					break;
				case ShopItemType.Jewel:
					SingletonBase<PlayerData>.Instance.AddItemNum(PlayerData.ItemType.Jewel, buyCount);
					//充钱操作之后记录用户有多少钻石
					CollectInfoEvent.SendEventWithCount(CollectInfoEvent.EventType.Purchase_Jewel_, (buyCount + giftCount).ToString(), new string[] { "用户钻石数", SingletonBase<PlayerData>.Instance.GetItemNum(PlayerData.ItemType.Jewel).ToString() });
					Debug.Log(CollectInfoEvent.EventType.Purchase_Jewel_ + (buyCount + giftCount).ToString() + "用户钻石数" + SingletonBase<PlayerData>.Instance.GetItemNum(PlayerData.ItemType.Jewel).ToString());
					break;
				case ShopItemType.Power:
					SingletonBase<PlayerData>.Instance.AddStrength(buyCount);
					// The Power event reports buyCount alone, without the gift.
					CollectInfoEvent.SendEvent(CollectInfoEvent.EventType.Purchase_Strength_Gift, new string[] { "购买体力值", buyCount.ToString() });
					break;
			}
			//看看有没有赠送，根据赠送品类型赠送玩家道具
			switch (giftType)
			{
				// The gift is granted after the main purchase using giftCount from Init. Gift
				// types without a case, such as DoubleCoin, grant nothing.
				case ShopItemType.Null:
					break;
				case ShopItemType.Coin:
					SingletonBase<PlayerData>.Instance.AddItemNum(PlayerData.ItemType.Coin, giftCount);
					break;
				case ShopItemType.Jewel:
					SingletonBase<PlayerData>.Instance.AddItemNum(PlayerData.ItemType.Jewel, giftCount);
					break;
				case ShopItemType.Power:
					SingletonBase<PlayerData>.Instance.AddStrength(giftCount);
					break;
			}

			return;
		}
		//失败
		Debug.Log("Fail");

	}



}
