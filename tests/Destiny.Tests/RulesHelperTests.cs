using System;
using System.Collections.Generic;
using System.Linq;
using Destiny.Framework;
using Destiny.Game;
using Xunit;

namespace Destiny.Tests
{
    public class RulesHelperTests
    {
        /// <summary>
        /// Puts made-up rows into a config table, in place of the loaded tables.
        /// </summary>
        static void SetTable<T>(params T[] rows) where T : class, ISource
        {
            SourceCache<T>.Renew(rows.ToList());
        }

        [Fact]
        public void AttributeArithmetic()
        {
            var attack = new AttributeValue { Type = AttributeType.PhysicalAttack, Value = 100, PercentageValue = 25 };
            // 100 flat plus 25 % of it gives 125.
            Assert.Equal(125, attack.Calculate());
            // Calculate3 reads PercentageValue as percent like its siblings: 125, not 2600.
            Assert.Equal(125.0, attack.Calculate3());
            // With no flat value, Calculate3 yields the percentage itself, 5, rather than 0.
            Assert.Equal(5.0, new AttributeValue { Type = AttributeType.PhysicalAttack, PercentageValue = 5 }.Calculate3());

            var list = new List<AttributeValue> { new AttributeValue { Type = AttributeType.PhysicalAttack, Value = 1, PercentageValue = 1 } };
            // Same type, so this merges into the existing entry, scaled by 3: value 1 + 10 × 3 =
            // 31, percentage 1 + 2 × 3 = 7.
            list.Combine(new AttributeValue { Type = AttributeType.PhysicalAttack, Value = 10, PercentageValue = 2 }, 3);
            // A type not yet in the list is appended, still scaled: 4 × 2 = 8.
            list.Combine(new AttributeValue { Type = AttributeType.PhysicalDefense, Value = 4 }, 2);
            Assert.Equal(31.0, list[0].Value);
            Assert.Equal(7.0, list[0].PercentageValue);
            Assert.Equal(AttributeType.PhysicalDefense, list[1].Type);
            Assert.Equal(8.0, list[1].Value);
        }

        [Fact]
        public void BagSpaceAndBuyCostFollowGlobalVar()
        {
            GlobalVar.ItemBagNumberInit = 50;
            GlobalVar.ItemBagNumberMax = 200;
            GlobalVar.ItemBagBuyCost = 30;
            var bag = new ItemPackage(BagPackageType.Item) { BuyBagNum = 20, ExtraBagNum = 5 };
            for (int i = 0; i < 70; i++)
            {
                bag.ItemList.Add(new Item(1000 + i));
            }

            // The capacity is 50 initial + 20 bought + 5 extra = 75, and 70 items leave 5 empty.
            // At most 200 − 50 = 150 slots can be bought, so the bag is full once BuyBagNum
            // reaches 150.
            Assert.Equal(75, bag.GetCurrentMaxNum());
            Assert.Equal(5, bag.GetEmptyNum());
            Assert.Equal(150, bag.GetMaxBuy());
            Assert.False(bag.IsMax());
            bag.BuyBagNum = 150;
            Assert.True(bag.IsMax());
            Assert.Equal(30, bag.GetBuyBagCost());
            // A Hidden bag costs 100 here, not the GlobalVar cost of 30.
            Assert.Equal(100, new ItemPackage(BagPackageType.Hidden).GetBuyBagCost());

            // BagPackageHelper finds the bag through LocalCache.Gamer, so the bag must be attached
            // there.
            LocalCache.Gamer = new LocalGamer();
            LocalCache.Gamer.ItemData.ItemPackage = bag;
            bag.BuyBagNum = 0;
            // With nothing bought, the capacity is 55 against 70 items, so even one slot is
            // missing. With 30 bought, it is 85, leaving 15.
            Assert.False(BagPackageHelper.IsPackageEnough(BagPackageType.Item, needNum: 1));
            Assert.False(BagPackageHelper.IsAllPackageEnough());
            bag.BuyBagNum = 30;
            Assert.True(BagPackageHelper.IsPackageEnough(BagPackageType.Item, needNum: 5));
            Assert.True(BagPackageHelper.IsAllPackageEnough());
        }

        [Fact]
        public void CopyProgressOverTheChapterTable()
        {
            var first = new ChapterSource { ChapterID = 1, Order = 1, Difficult = 1 };
            first.CopyList.Add(new CopyData { CopyID = 101, Order = 1 });
            first.CopyList.Add(new CopyData { CopyID = 102, Order = 2 });
            var second = new ChapterSource { ChapterID = 2, Order = 2, Difficult = 2 };
            second.CopyList.Add(new CopyData { CopyID = 201, Order = 1 });
            SetTable(first, second);
            FixDataManager.Clear();
            LocalCache.Gamer = new LocalGamer();

            Assert.Equal(2, CopyHelper.GetCopyChapter(201));
            // A copy found in no chapter falls back to chapter 1.
            Assert.Equal(1, CopyHelper.GetCopyChapter(999));
            Assert.Equal(2, CopyHelper.GetChapterDiffcult(201));
            // The first chapter is open on an empty history. The second opens only once the boss
            // of copy 102, the last of chapter 1, is killed.
            Assert.True(CopyHelper.CheckCopyChapterUnlocked(first));
            Assert.False(CopyHelper.CheckCopyChapterUnlocked(second));
            Assert.False(CopyHelper.CheckDiffcultChapterUnlocked(2));

            // A visit without the boss does not open the next chapter; the renewed history does.
            CopyHelper.RenewHistory(new CopyHistory { CopyID = 102 });
            Assert.False(CopyHelper.CheckCopyChapterUnlocked(second));
            CopyHelper.RenewHistory(new CopyHistory { CopyID = 102, IsBossKilled = true });
            // Renewing the same CopyID replaces its entry instead of adding a second one.
            Assert.Single(LocalCache.Gamer.PvEData.CopyHistoryList);
            Assert.True(CopyHelper.CheckCopyChapterUnlocked(second));
            Assert.True(CopyHelper.CheckDiffcultChapterUnlocked(2));

            // A copy with no required copy still asks for its level.
            List<CopySource> copies = SourceCache<CopySource>.GetSourceList();
            SetTable(new CopySource { CopyID = 301, RequireLevel = 10 });
            Assert.False(CopyHelper.CheckCopyUnlocked(301));
            LocalCache.Gamer.Level = 10;
            Assert.True(CopyHelper.CheckCopyUnlocked(301));
            SourceCache<CopySource>.Renew(copies);
        }

        [Fact]
        public void MoJingLevelAndCostRules()
        {
            Assert.Equal(3, Rarity.Common.GetMoJingRarityMaxLevel());
            Assert.Equal(8, Rarity.Legendary.GetMoJingRarityMaxLevel());
            // Unknown rarity gets the highest cap, 10.
            Assert.Equal(10, Rarity.Unknown.GetMoJingRarityMaxLevel());
            Assert.Equal(6000, MoJingHelper.GetMoJingLevelUpMoneyCost(120));
            Assert.Equal(3, MoJingHelper.GetMojingRandomAttributeNum(Rarity.Epic));
            Assert.Equal(0, MoJingHelper.GetMojingRandomAttributeNum(Rarity.Common));
            Assert.Equal(9, MoJingHelper.GetMoJingExpTableIDByRarity(Rarity.Rare));

            // Decomposing gives back 75 % of the experience, rounded up, plus the rarity's base.
            var payback = new CalculationSource { CalculationID = Calculation.MoJingDecomposePaybackCalculationID };
            payback.KeyValueList.Add(new KeyValueInt((int)Rarity.Rare, 20));
            SetTable(payback);
            // Initialize(true) rebuilds from the table just set, so the Rare base of 20 is read.
            Calculation.Instance().Initialize(true);
            // 75 % of 10 is 7.5, rounded up to 8, plus the Rare base of 20 gives 28.
            Assert.Equal(28, new MoJing { Rarity = Rarity.Rare, Exp = 10 }.GetMoJingDecomposeGainExp());
            // Called on null, the extension gives 0 instead of throwing.
            Assert.Equal(0, ((MoJing)null).GetMoJingDecomposeGainExp());

            // Growth steps by rarity like the fixed list: an Epic piece reads GrowthAttributeList4,
            // kept to the types among its fixed attributes.
            var pool = new MoJingAttributePoolSource { MoJingAttributePoolID = 7 };
            pool.GrowthAttributeList5.Add(new MoJingAttributeConfig { AttributeType = AttributeType.PhysicalAttack, AttributeValue = 50 });
            pool.GrowthAttributeList4.Add(new MoJingAttributeConfig { AttributeType = AttributeType.PhysicalAttack, AttributeValue = 40 });
            pool.GrowthAttributeList4.Add(new MoJingAttributeConfig { AttributeType = AttributeType.PhysicalDefense, AttributeValue = 4 });
            SetTable(pool);
            SetTable(new MoJingSource { MoJingID = 3, FixMoJingAttributePoolID = 7 });
            var moJing = new MoJing { MoJingID = 3, Rarity = Rarity.Epic };
            moJing.FixedAttributeList.Add(new AttributeValue { Type = AttributeType.PhysicalAttack, Value = 1 });
            // PhysicalDefense is dropped because it is not among the fixed attributes. List5's 50
            // is not read for Epic.
            var growth = MoJingHelper.GetFixAttributeGrowthList(moJing);
            Assert.Single(growth);
            Assert.Equal(40.0, growth[0].Value);
        }

        [Fact]
        public void RaidBossUpsertAndFilters()
        {
            LocalCache.Gamer = new LocalGamer();
            GlobalVar.RaidBossRenewDisplayTime = 60;
            var id = Guid.NewGuid();
            var stored = new List<RaidBossDisplay>().RenewRaidBossDisplay(new RaidBossDisplay { UniqueID = id, HP = 100 });
            // Both calls start from new empty lists yet return the same object. The stored entry
            // lives in LocalCache.Gamer.BossData, not in the receiver list.
            var renewed = new List<RaidBossDisplay>().RenewRaidBossDisplay(new RaidBossDisplay { UniqueID = id, HP = 40 });
            Assert.Same(stored, renewed);
            Assert.Equal(40, stored.HP);
            Assert.Single(LocalCache.Gamer.BossData.ListCurrentRaidBoss);
            // The next request time is now plus RaidBossRenewDisplayTime (60 s). Checking against
            // 50 s leaves slack for elapsed time.
            Assert.True(stored.NextRequestTime > TimeHelper.Now.AddSeconds(50));
            Assert.Same(stored, LocalCache.Gamer.GetRaidBoss(id));

            // A friend already in the invite list is retargeted, not listed again; one under the
            // raid boss level is left out.
            var invited = new SocialGamer { GamerID = Guid.NewGuid(), Level = 30 };
            var fresh = new SocialGamer { GamerID = Guid.NewGuid(), Level = 30 };
            var low = new SocialGamer { GamerID = Guid.NewGuid(), Level = 24 };
            LocalCache.Gamer.RaidBossData.InvitePlayerList.Add(new RaidBossInvite_UI { GamerID = invited.GamerID });
            var rows = new List<SocialGamer> { invited, fresh, low }.ToRaidBossInviteList(id);
            Assert.Single(rows);
            Assert.Equal(fresh.GamerID, rows[0].GamerID);
            // The existing invite keeps its place but now points at this boss.
            Assert.Equal(id, LocalCache.Gamer.RaidBossData.InvitePlayerList[0].BossUniqueID);

            var groups = new List<ItemReward> { new ItemReward { ItemID = 1, Group = 5 }, new ItemReward { ItemID = 2, Group = 1 }, new ItemReward { ItemID = 3, Group = 5 } }.MergeRandRewardList();
            // Rewards are grouped and the groups come out in ascending Group order. Group 5 holds
            // items 1 and 3.
            Assert.Equal(new[] { 1, 5 }, groups.Select(g => g.Group));
            Assert.Equal(2, groups[1].RewardList.Count);

            Assert.Same(LocalCache.Gamer.RaidBossData.GuildChallengeRecord, LocalCache.Gamer.GetRaidBossChallengeRecord(RaidBossType.Guild));
            // A Single boss with no heroes still passes the requirement check.
            Assert.True(RaidBossHelper.ValidateRaidBossChallengeRequirement(new RaidBossSource { Type = RaidBossType.Single }, new List<Hero>()));
        }
    }
}
