/*
 * Answers capacity questions for the player's bags and runs the flow for buying more slots.
 * Capacity limits come from GlobalVar for each BagPackageType. Live counts come from the
 * IBagPackage extensions, where free space is initial plus bought plus extra slots, minus the
 * items held. The checks CanGainReward, IsAllPackageEnough and IsPackageEnough read the bags on
 * LocalCache.Gamer. When asked to prompt, they open a Confirm dialog whose accept path ends in
 * BuyBag or a direct purchase request. BuyBag checks the RMB balance first and sends a
 * ClientHelper request only after the player confirms a priced dialog, and smaller helpers sort
 * enchant-stone lists and map item types to bags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Destiny.Framework;
using UnityEngine;

namespace Destiny.Game
{
    public static class BagPackageHelper
    {
	    #region 容器相关
	    /// <summary>
	    /// Only IsAllPackageEnough writes and reads this field.
	    /// </summary>
	    private static BagPackageType bType;

	    /// <summary>
	    /// 获得背包最大容量
	    /// </summary>
	    /// <param name="type"></param>
	    /// <returns></returns>
		public static int GetBagPackageMaxNumber(this BagPackageType type)
	    {
		    // Types without a case here, such as None, get a maximum of 0.
		    switch (type)
		    {
				case BagPackageType.Hidden:
					return GlobalVar.HiddenBagNumberMax;
				case BagPackageType.Item:
					return GlobalVar.ItemBagNumberMax;
			    case BagPackageType.Material:
				    return GlobalVar.MaterialBagNumberMax;
			    case BagPackageType.EnchantStone:
				   return GlobalVar.EnchantStoneBagNumberMax;
					case BagPackageType.Hero:
						return GlobalVar.HeroBagNumberMax;
						case BagPackageType.MoJing:
						return GlobalVar.MoJingBagNumberMax;
						case BagPackageType.Equip:
						return GlobalVar.EquipBagNumberMax;
				default:
					return 0;
			}
		}

		/// <summary>
		/// 获得背包初始容量
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static int GetBagPackageInitNumber(this BagPackageType type)
		{
			// Covers the same types as the maximum lookup; any unlisted type starts with 0 slots.
			switch (type)
			{
					case BagPackageType.Hidden:
						return GlobalVar.HiddenBagNumberInit;
					case BagPackageType.Item:
						return GlobalVar.ItemBagNumberInit;
					case BagPackageType.Material:
						return GlobalVar.MaterialBagNumberInit;
					case BagPackageType.EnchantStone:
						return GlobalVar.EnchantStoneBagNumberInit;
					case BagPackageType.Hero:
						return GlobalVar.HeroBagNumberInit;
					case BagPackageType.MoJing:
						return GlobalVar.MoJingBagNumberInit;
						case BagPackageType.Equip:
						return GlobalVar.EquipBagNumberInit;
				default:
					return 0;
			}
		}

	    #endregion

	    #region  获得剩余容量

	    /// <summary>
	    /// Free slots are the current capacity minus the number of entries in ItemList, so each
	    /// list entry takes one slot. Example: 50 initial + 20 bought + 5 extra = 75 capacity, and
	    /// 70 entries leave 5. The result goes negative if the list holds more entries than the
	    /// capacity, which is why callers test for &lt;= 0.
	    /// </summary>
	    public static int GetEmptyNum<T>(this IBagPackage<T> bagPackage)
	    {
		    return GetCurrentMaxNum(bagPackage) - bagPackage.ItemList.Count;
	    }

	    /// <summary>
	    /// Counts slots from every source; MaxBagNum is not applied here.
	    /// </summary>
	    public static int GetCurrentMaxNum<T>(this IBagPackage<T> bagPackage)
	    {
		    return bagPackage.InitBagNum + bagPackage.BuyBagNum + bagPackage.ExtraBagNum;
	    }

	    /// <summary>
	    /// Only bought slots count toward the cap, because the test is BuyBagNum &gt;= MaxBagNum -
	    /// InitBagNum and ExtraBagNum is left out. Example: with a max of 200 and 100 initial
	    /// slots, the bag reports max once 100 slots have been bought.
	    /// </summary>
	    public static bool IsMax<T>(this IBagPackage<T> bagPackage)
	    {
		    int max = bagPackage.MaxBagNum - bagPackage.InitBagNum;
		    return bagPackage.BuyBagNum >= max;
	    }

	    /// <summary>
	    /// Returns the same difference that IsMax compares against: the total slots that can ever
	    /// be bought, not how many are still left to buy.
	    /// </summary>
	    public static int GetMaxBuy<T>(this IBagPackage<T> bagPackage)
	    {
		    return bagPackage.MaxBagNum - bagPackage.InitBagNum;
	    }

	    #region 购买容器相关

	    /// <summary>
	    /// 购买格子需要的砖石
	    /// </summary>
	    /// <param name="bagPackage"></param>
	    /// <returns></returns>
	    public static int GetBuyBagCost<T>(this IBagPackage<T> bagPackage)
	    {
		    // The cost is a fixed GlobalVar value per type and does not grow with BuyBagNum;
		    // Hidden, None and any other unlisted type fall through to 100.
		    switch (bagPackage.Type)
		    {
				case BagPackageType.Equip:
					return GlobalVar.EquipBagBuyCost;
			    case BagPackageType.Item:
				    return GlobalVar.ItemBagBuyCost;
			    case BagPackageType.MoJing:
				    return GlobalVar.MoJingBagBuyCost;
			    case BagPackageType.Material:
				    return GlobalVar.MaterialBagBuyCost;
			    case BagPackageType.EnchantStone:
				    return GlobalVar.EnchantStoneBagBuyCost;
			    case BagPackageType.Hero:
				    return GlobalVar.HeroBagBuyCost;
			    default:
				    return 100;
		    }
	    }
	    #endregion
	    #endregion


	    #region 奖励是否可领取

	    /// <summary>
	    /// Checks hero rewards against free hero slots and then, only if those fit, equipment
	    /// rewards against free equipment slots. The running counter adds each reward's Number, so
	    /// two hero rewards of Number 2 against 3 free slots fail on the second one (4 &gt; 3). The
	    /// equipment pass is skipped once heroes fail, so the message and the bag offered for
	    /// purchase are the hero ones. With showTip, the dialog's expand button calls BuyBag for
	    /// the bag that failed.
	    /// </summary>
	    public static bool CanGainReward(this Reward reward, bool showTip = false)
	    {
		    bool enough = true;
		    string equipBagZero = "";

		    var heroItems = reward.RewardItemList.Where(t => t.Data.Type == ItemType.Hero).ToList();
		    var bagType = BagPackageType.Hero;
		    int counter = 0;
		    foreach (var item in heroItems)
		    {
			    counter += item.Number;
			    if (counter > LocalCache.Gamer.HeroData.HeroBagPackage.GetEmptyNum())
			    {
				    enough = false;
				    bagType = BagPackageType.Hero;
				    equipBagZero = TranslationHelper.Translate("GameExceptionType_HeroBagFull");
			    }
		    }

		    if (enough)
		    {
			    var equipItems = reward.RewardItemList.Where(t => t.Data.Type == ItemType.Equip).ToList();
			    counter = 0;
			    foreach (var item in equipItems)
			    {
				    counter += item.Number;
				    if (counter > LocalCache.Gamer.ItemData.EquipPackage.GetEmptyNum())
				    {
					    enough = false;
					    bagType = BagPackageType.Equip;
					    equipBagZero = TranslationHelper.Translate("GameExceptionType_EquipBagIsFull");
				    }
			    }
		    }


		    if (showTip && !enough)
		    {
			    Confirm.Show(TranslationHelper.Translate("BAG_SPACE_NOT_EMPTY"), equipBagZero, () =>
			    {
				    BuyBag(bagType);
			    }, null, TranslationHelper.Translate("BAG_KUOZ"), TranslationHelper.Translate("Msg_QX"));
		    }

		    return enough;
	    }

	    /// <summary>
	    /// Checks the bags in a fixed order (Hero, Equip, Material, Item, EnchantStone) and records
	    /// only the first one with no free slot; later bags are not looked at. The title, cost and
	    /// slot increase for that bag are computed now and captured by the dialog callbacks. With
	    /// prompt, the first dialog offers to expand, and accepting it opens a second, priced RMB
	    /// dialog. Only accepting that second dialog sends the purchase: BuyHeroBag for heroes, or
	    /// BuyBagNumber with the bag type for the rest.
	    /// </summary>
	    public static bool IsAllPackageEnough(bool prompt=false)
	    {
		    string title = "";
		    int increaseNum = 0;
		    int buyCost = 10;
		    string promptText = "";
		    // bType is a static field reset on every call; the confirm callbacks read their own copy,
		    // so a later call does not change what an open dialog will buy.
		    bType = BagPackageType.None;
		    // A bag counts as full when it has zero or fewer free slots.
		    if (LocalCache.Gamer.HeroData.HeroBagPackage.GetEmptyNum() <= 0)//英雄包大小 剩余
		    {
			    title = TranslationHelper.Translate("Msg_GMYXBB");
			    promptText = TranslationHelper.Translate("GameExceptionType_HeroBagFull");
			    bType = BagPackageType.Hero;
			    increaseNum = GlobalVar.HeroBagNumberIncrease;
			    var heroBag = LocalCache.Gamer.HeroData.HeroBagPackage;
			    buyCost = heroBag.GetBuyBagCost();
		    }
		    else if (LocalCache.Gamer.ItemData.EquipPackage.GetEmptyNum() <= 0)//装备包大小 剩余
		    {
			    title = TranslationHelper.Translate("Msg_GMZBBB");
			    promptText = TranslationHelper.Translate("GameExceptionType_EquipBagIsFull");
			    bType = BagPackageType.Equip;
			    increaseNum = GlobalVar.EquipBagNumberIncrease;
			    buyCost = LocalCache.Gamer.ItemData.EquipPackage.GetBuyBagCost();
		    }
		    else if (LocalCache.Gamer.ItemData.MaterialPackage.GetEmptyNum() <= 0)//材料包大小 剩余
		    {  
			    title = TranslationHelper.Translate("Msg_GMCLBB");
			    promptText = TranslationHelper.Translate("GameExceptionType_MatirialBagIsFull");
			    bType = BagPackageType.Material;
			    increaseNum = GlobalVar.MaterialBagNumberIncrease;
			    buyCost = LocalCache.Gamer.ItemData.MaterialPackage.GetBuyBagCost();

		    }
		    else if (LocalCache.Gamer.ItemData.ItemPackage.GetEmptyNum() <= 0)//物品包大小 剩余
		    {
			    title = TranslationHelper.Translate("Msg_GMWPBB");
			    promptText = TranslationHelper.Translate("GameExceptionType_ItemBagIsFull");
			    bType = BagPackageType.Item;
			    increaseNum = GlobalVar.ItemBagNumberIncrease;
			    buyCost = LocalCache.Gamer.ItemData.ItemPackage.GetBuyBagCost();
		    }
		    else if (LocalCache.Gamer.ItemData.EnchantStoneList.GetEmptyNum() <= 0)//附魔石包大小 剩余
		    {
			    title = TranslationHelper.Translate("Msg_GMFMSBB");
			    promptText = TranslationHelper.Translate("GameExceptionType_ItemEnchantStoneBagFull");
			    bType = BagPackageType.EnchantStone;
			    increaseNum = GlobalVar.EnchantStoneBagNumberIncrease;
			    buyCost = LocalCache.Gamer.ItemData.EnchantStoneList.GetBuyBagCost();
		    }
			
		    // Returns false when a bag is full, prompting only when asked.
		    if (prompt && bType!=BagPackageType.None)
		    {
			    BagPackageType buyType = bType;
				    Confirm.Show(TranslationHelper.Translate("BAG_SPACE_NOT_EMPTY"), promptText, () =>
				    {
					    string content = promptText + "\n" + string.Format(TranslationHelper.Translate("Msg_BagBuyTip"), buyCost, increaseNum);
					    Confirm.Show(title, content, GameValueType.RMB, buyCost, () =>
						{
							if (buyType == BagPackageType.Hero)
							{
								ClientHelper.SendRequest(ClientListener.getInstance(), GameRequestType.BuyHeroBag);
							}
							else
							{
								ClientHelper.SendRequest(ClientListener.getInstance(), GameRequestType.BuyBagNumber, buyType);
							}

						}, null, "",false,true);
				    }, null, TranslationHelper.Translate("BAG_KUOZ"), TranslationHelper.Translate("Msg_QX"));
				    return false;
		    }
		    return bType == BagPackageType.None;
	    }
	    /// <summary>
	    /// 检测包是否足够
	    /// </summary>
	    public static bool IsPackageEnough(BagPackageType bagType,bool prompt = false, Action closeAction = null, string cancelText = "",string replacePrompt="",bool changeBtnPosition=false,int needNum=1)
	    {
		    // Only Equip, Hero, Material, EnchantStone and Item are checked; any other bagType
		    // leaves enough false and the text empty.
		    bool enough = false;
		    string text = "";
		    if (bagType == BagPackageType.Equip)
		    {
			    text = TranslationHelper.Translate("GameExceptionType_EquipBagIsFull");
			    // needNum defaults to 1, so a default call asks for at least one free slot; a
			    // needNum of 3 with 2 free slots reports not enough.
			    enough = LocalCache.Gamer.ItemData.EquipPackage.GetEmptyNum() >= needNum;
		    }
		    else if (bagType == BagPackageType.Hero)
		    {
			    text = TranslationHelper.Translate("GameExceptionType_HeroBagFull");
			    enough = LocalCache.Gamer.HeroData.HeroBagPackage.GetEmptyNum() >= needNum;
		    }
		    else if (bagType == BagPackageType.Material)
		    {
			    text = TranslationHelper.Translate("GameExceptionType_MatirialBagIsFull");
			    enough = LocalCache.Gamer.ItemData.MaterialPackage.GetEmptyNum() >= needNum;
		    }
		    else if (bagType == BagPackageType.EnchantStone)
		    {
			    text = TranslationHelper.Translate("GameExceptionType_ItemEnchantStoneBagFull");
			    enough = LocalCache.Gamer.ItemData.EnchantStoneList.GetEmptyNum() >= needNum;
		    }
		    else if (bagType == BagPackageType.Item)
		    {
			    text = TranslationHelper.Translate("GameExceptionType_ItemBagIsFull");
			    enough = LocalCache.Gamer.ItemData.ItemPackage.GetEmptyNum() >= needNum;
		    }

		    if (!enough && prompt)
		    {
			    // An empty cancelText or replacePrompt falls back to the standard cancel label or
			    // to the bag-full text for this type.
			    var str = string.IsNullOrEmpty(cancelText) ? TranslationHelper.Translate("Msg_QX") : cancelText;
				string prompt2 = string.IsNullOrEmpty(replacePrompt) ? text : replacePrompt;
			    // Expanding goes through BuyBag, which can still stop at the RMB shop; cancelling
			    // runs closeAction when one is given.
			    Confirm.Show(TranslationHelper.Translate("BAG_SPACE_NOT_EMPTY"), prompt2, () =>
			    {
				    BuyBag(bagType);
			    }, () =>
			    {
				    if (closeAction != null)
					    closeAction();
			    }, TranslationHelper.Translate("BAG_KUOZ"), str,changeBtnPosition:changeBtnPosition);
		    }
		    return enough;
	    }

	    /// <summary>
	    /// The switch sets the price and slot increase for the four item bags, while Hero is
	    /// handled by its own branch with its own message and the BuyHeroBag request. Both paths
	    /// first check the RMB balance with GamerValidateHelper.ValidateCost. When the balance
	    /// falls short, they open the RMB shop instead of the purchase dialog.
	    /// </summary>
	    public static void BuyBag(BagPackageType bagType)
	    {
		    int increaseNum = 0;
		    int buyCost = 10;
		    switch (bagType)
		    {
					case BagPackageType.Equip:
						increaseNum = GlobalVar.EquipBagNumberIncrease;
						buyCost = LocalCache.Gamer.ItemData.EquipPackage.GetBuyBagCost();
						break;
						case BagPackageType.Item:
						increaseNum = GlobalVar.ItemBagNumberIncrease;
						buyCost = LocalCache.Gamer.ItemData.ItemPackage.GetBuyBagCost();
						break;
						case BagPackageType.EnchantStone:
						increaseNum = GlobalVar.EnchantStoneBagNumberIncrease;
						buyCost = LocalCache.Gamer.ItemData.EnchantStoneList.GetBuyBagCost();
						break;
						case BagPackageType.Material:
						increaseNum = GlobalVar.MaterialBagNumberIncrease;
						buyCost = LocalCache.Gamer.ItemData.MaterialPackage.GetBuyBagCost();
						break;
					}
		  
		    if (bagType == BagPackageType.Hero)
		    {
				buyCost = LocalCache.Gamer.HeroData.HeroBagPackage.GetBuyBagCost();
				if (!GamerValidateHelper.ValidateCost(LocalCache.Gamer,GameValueType.RMB,buyCost))
				{
					UIManager.OpenRMBShop(true);
					return;
				}
			    string	content = string.Format(TranslationHelper.Translate("Msg_HeroBagBuyTip"), GlobalVar.HeroBagNumberIncrease);

				Confirm.Show(TranslationHelper.Translate("Msg_MojingBuySpace"), content, GameValueType.RMB,buyCost, () =>//墨晶格子不足
			    {
					  ClientHelper.SendRequest(ClientListener.getInstance(), GameRequestType.BuyHeroBag);
			    },null,"",false,true);
			    return;
		    }

		    if (!GamerValidateHelper.ValidateCost(LocalCache.Gamer, GameValueType.RMB, buyCost))
		    {
			    UIManager.OpenRMBShop(true);
			    return;
		    }
			
		    // Msg_BagBuyTip is formatted with the cost first and the slot increase second, the
		    // same order IsAllPackageEnough uses.
		    string content2 = string.Format(TranslationHelper.Translate("Msg_BagBuyTip"), buyCost, increaseNum);
		    Confirm.Show(TranslationHelper.Translate("Msg_BagBuySpace"), content2, GameValueType.RMB, buyCost, () =>//物品格子不足
		    {
					// The request carries bagType, so the purchase applies to the bag this dialog
					// was opened for.
					ClientHelper.SendRequest(ClientListener.getInstance(), GameRequestType.BuyBagNumber,bagType);
		    },null,"",false,true);
	    }
	    #endregion

	    #region 附魔石相关
	    /// <summary>
	    /// Returns a new sorted list for index 0 to 2 and the same list for any other index, so
	    /// callers must use the return value. Index 0 sorts by isNew with false before true, which
	    /// puts new stones last. OrderBy is a stable sort, so tied items keep their original order.
	    /// </summary>
	    public static List<Item> SortEnchantStonePackageList(this List<Item> sourceList,int index)
	    {
		    switch (index)
		    {
			    case 0:
				    sourceList = sourceList.OrderBy(t => t.isNew).ToList();
				    break;
			    case 1://品质从低到高
				    sourceList = sourceList.OrderBy(t => t.Data.RelatedValue).ToList();
				    break;
			    case 2: //品质从高到低
				    sourceList = sourceList.OrderByDescending(t => t.Data.RelatedValue).ToList();
				    break;
		    }
		    return sourceList;
	    }
	    #endregion


		/// <summary>
		/// 通过道具类型判断其属于哪个背包
		/// </summary>
		/// <param name="itemType"></param>
		/// <returns></returns>
	    public static BagPackageType GetBagPackageTypeByItemType(ItemType itemType)
	    {
			// Item types without a case, including any new ItemType, map to Hidden.
			switch (itemType)
			{
				case ItemType.Reagent:
				case ItemType.Scroll:
				case ItemType.Token:
				case ItemType.EquipGift:
				case ItemType.ThreadItem:
				case ItemType.PetFood:
				case ItemType.ReputationCrown:
				case ItemType.Meal:
				case ItemType.Ore:
				case ItemType.Food:
				case ItemType.AbilityBook:
					return BagPackageType.Material;
				case ItemType.Gift:
				case ItemType.Chest:
					return BagPackageType.Item;
				case ItemType.EnchantStone:
					return BagPackageType.EnchantStone;
				case ItemType.HeroFragment:
				case ItemType.Hero:
					return BagPackageType.Hero;
				case ItemType.Equip:
					return BagPackageType.Equip;
				default:
					return BagPackageType.Hidden;
			}
	    }

	    /// <summary>
	    /// 英雄碎片是否满足，可用
	    /// </summary>
	    public static bool HeroFragmentCanUse()
	    {
		    // Fragments are looked up in the item bag, not the hero bag, and zero-count entries
		    // are dropped first. Has is then given the test Number >= MaxFragment.
		    var itemList = LocalCache.Gamer.ItemData.ItemPackage.ItemList.Where(t =>t.IsHeroFragment  && t.Number > 0).ToList();
		    return itemList.Has(t => t.Number >= t.MaxFragment);
	    }
    }
}
