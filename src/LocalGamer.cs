using System;
using System.Collections.Generic;
using Destiny.Game;

/// <summary>
/// The logged-in gamer.
/// </summary>
public class LocalGamer
{
    /// <summary>
    /// All string fields start as string.Empty, and all lists and data objects as new instances, so
    /// readers need no null check until something assigns null.
    /// </summary>
    public string GamerID = string.Empty;

    public PassportInfo Passport = new PassportInfo();

    public string GamerName = string.Empty;

    public string UniqueCode = string.Empty;

    public string Version = string.Empty;

    public string UserName = string.Empty;

    public string Token = string.Empty;

    /// <summary>
    /// The numeric fields and flags start at 0 and false until assigned.
    /// </summary>
    public int Level;

    /// <summary>
    /// The level cap; CoreDispatcher sets it from GlobalVar.MaxGamerLevel.
    /// </summary>
    public int MaxLevel;

    public long Exp;

    public int Fighting;

    public int Avatar;

    public int AvatarAura;

    public int DailyBuyMoneyTimes;

    /// <summary>
    /// Seconds online counted towards the online reward; DataListener adds one a second.
    /// </summary>
    public int RewardOnlineTime;

    public int LoginDays;

    public int NoviceRewardDays;

    public bool HasCreated;

    public bool HasNewMail;

    /// <summary>
    /// The DateTime fields start as DateTime.MinValue until assigned, so before that a comparison
    /// with the current time reads as long past.
    /// </summary>
    public DateTime CreatedTime;

    public DateTime NextChangeNameDate;

    public DateTime NextVIPBuyTime;

    public DateTime NextSoundChatTime;

    public DateTime NoviceQuestExpireTime;

    public List<int> AvatarList = new List<int>();

    public List<int> AvatarAuraList = new List<int>();

    public List<int> GirlList = new List<int>();

    public List<GameValue> ValueList = new List<GameValue>();

    public List<Formation> FormationList = new List<Formation>();

    public List<QuestProgress> QuestList = new List<QuestProgress>();

    /// <summary>
    /// This has the same element type as QuestList but is kept separately.
    /// </summary>
    public List<QuestProgress> NoviceQuestList = new List<QuestProgress>();

    public List<int> QuestHistoryList = new List<int>();

    public List<Reward> RewardList = new List<Reward>();

    public List<RewardHistory> RewardHistoryList = new List<RewardHistory>();

    public List<DailySignReward> DailySignRewardList = new List<DailySignReward>();

    /// <summary>
    /// This holds DailySignReward items, the same type as DailySignRewardList.
    /// </summary>
    public List<DailySignReward> LimitTimeRewardList = new List<DailySignReward>();

    public List<ADPicture> ListADPicture = new List<ADPicture>();

    public List<Collection> CollectionList = new List<Collection>();

    public List<ShopBuyHistory> ShopBuyHistoryList = new List<ShopBuyHistory>();

    public List<SpecialActivity> SpecialActivityList = new List<SpecialActivity>();

    public List<SpecialShop> SpecialShopList = new List<SpecialShop>();

    public GamerItemData ItemData = new GamerItemData();

    public GamerPetData PetData = new GamerPetData();

    public GamerQuestData QuestData = new GamerQuestData();

    public GamerHeroData HeroData = new GamerHeroData();

    public GamerVIPData VIPData = new GamerVIPData();

    public GamerGuildData GuildData = new GamerGuildData();

    public GamerSignData SignData = new GamerSignData();

    public GamerOnLineRewardData OnlineRewardData = new GamerOnLineRewardData();

    public GamerAdventureGuideData AdventureGuideData = new GamerAdventureGuideData();

    public GamerDailyActivityData DailyActivityData = new GamerDailyActivityData();

    public GamerSpecialActivityData SpecialActivityData = new GamerSpecialActivityData();

    public GamerExtraData ExtraData = new GamerExtraData();

    public GamerPvEData PvEData = new GamerPvEData();

    public GamerBossData BossData = new GamerBossData();

    public GamerRaidBossData RaidBossData = new GamerRaidBossData();

    public GamerArenaData ArenaData = new GamerArenaData();

    /// <summary>
    /// The heroes the gamer owns: the content of the hero bag.
    /// </summary>
    public List<Hero> HeroList
    {
        // Reads through HeroData and HeroBagPackage on every call, so replacing either is seen at
        // once; a null anywhere in that chain throws NullReferenceException.
        get { return HeroData.HeroBagPackage.ItemList; }
    }

    /// <summary>
    /// The MoJing pieces in the bag.
    /// </summary>
    public List<MoJing> MoJingList
    {
        // Reads through ItemData and MoJingBagPackage on every call; a null in that chain throws
        // NullReferenceException.
        get { return ItemData.MoJingBagPackage.ItemList; }
    }
}
