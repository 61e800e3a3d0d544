/*
 * Static extension helpers look up, group, filter, sort and price items from a gamer's or hero's
 * MoJingList. Grouping by MoJingSuitID feeds the suit helpers, which turn each suit's ConfigList
 * entries into attribute values or MoJingSuit_UI rows, gated by how many items share that suit.
 * Rarity switches map each tier to a max level, an exp table ID, an extra-attribute count and one
 * of five attribute pools. The methods share no state beyond the SourceCache lookups they read.
 */
using System;
using System.Collections.Generic;
using UI;
using System.Linq;
using Destiny.Framework;
using Destiny.Game;


public static class MoJingHelper
{
    public static MoJing GetMoJing(this LocalGamer gamer, int mojingID)
    {
        return gamer.MoJingList.Find(m => m.UniqueID == mojingID);
    }

    public static MoJing GetMoJing(this Hero hero, MoJingType moJingType)
    {
        return hero.MoJingList.Find(m => m.Data.Type == moJingType);
    }

    public static MoJing GetMoJing(this Hero hero, int mojingID)
    {
        return hero.MoJingList.Find(m => m.UniqueID == mojingID);
    }

    /// <summary>
    /// Counts items per suit ID, skipping ID 0, with suits in order of first appearance; e.g. suit
    /// IDs [5, 0, 5, 7] give {5: 2} then {7: 1}.
    /// </summary>
    public static List<MoJingSuit> GetMoJingSuitList(List<MoJing> moJingList)
    {
        List<MoJingSuit> suitList = new List<MoJingSuit>();
        foreach (var mj in moJingList)
        {
            int suitID = mj.Data.MoJingSuitID;
            if (suitID == 0) continue;
            MoJingSuit suit = suitList.Find(es => es.MoJingSuitID == suitID);
            if (suit == null)
            {
                suit = new MoJingSuit() { MoJingSuitID = suitID };
                suitList.Add(suit);
            }
            suit.MoJingNumber++;
        }
        return suitList;
    }

    /// <summary>
    /// Keeps the configs whose Rank is reached by the suit's item count and whose Type is nonzero;
    /// with MoJingNumber 2, configs of Rank 1 and 2 qualify and Rank 3 does not.
    /// </summary>
    public static List<AttributeValue> GetMoJingSuitAttributeList(MoJingSuit moJingSuit)
    {
        var list = moJingSuit.Data.ConfigList.Where(e => (e.Rank <= moJingSuit.MoJingNumber && e.Type != 0)).ToList();
        if (list.Any())
        {
            return list.Select(_ => _.ToAttribute()).ToList();
        }
        return new List<AttributeValue>();
    }

    /// <summary>
    /// Artifact and any value not listed fall through to 10, e.g. Epic gives 6 and Legendary gives
    /// 8.
    /// </summary>
    public static int GetMoJingRarityMaxLevel(this Rarity rarity)
    {
        switch (rarity)
        {
            case Rarity.Common:
                return 3;
            case Rarity.Uncommon:
                return 4;
            case Rarity.Rare:
                return 5;
            case Rarity.Epic:
                return 6;
            case Rarity.Legendary:
                return 8;
            case Rarity.Artifact:
            default:
                return 10;
        }
    }

    /// <summary>
    /// Shares its "mj{rarity}_{type}" stem with GetMoJingColorSpriteName and adds "_b"; if ToInt
    /// gave 3 and the type cast to 2, the name is "mj3_2_b".
    /// </summary>
    public static string GetMoJingBGSpriteName(MoJingType type, Rarity rarity)
    {
        return string.Format("mj{0}_{1}_b", rarity.ToInt(), (int)type);
    }

    public static string GetMoJingColorSpriteName(MoJingType type, Rarity rarity)
    {
        return string.Format("mj{0}_{1}", rarity.ToInt(), (int)type);
    }

    /// <summary>
    /// Fixed attributes go into the new list before random ones, each passed to Combine with 1.
    /// </summary>
    public static List<AttributeValue> GetMoJingAttributeList(this MoJing mojing)
    {
        List<AttributeValue> attributes = new List<AttributeValue>();
        attributes.Combine(mojing.FixedAttributeList, 1);
        attributes.Combine(mojing.RandomAttributeList, 1);
        return attributes;
    }

    /// <summary>
    /// Folds every item's own combined list into one result, in list order; an empty input gives an
    /// empty list.
    /// </summary>
    public static List<AttributeValue> GetMoJingListAttributeList(this List<MoJing> mojingList)
    {
        List<AttributeValue> attributes = new List<AttributeValue>();
        for (int i = 0; i < mojingList.Count; i++)
        {
            MoJing mj = mojingList.Get(i);
            attributes.Combine(GetMoJingAttributeList(mj), 1);
        }
        return attributes;
    }

    /// <summary>
    /// Only configs whose Rank the hero's count reaches are added, all flagged active; unreached
    /// tiers are left out rather than added as inactive. Unlike GetMoJingSuitAttributeList, configs
    /// with Type 0 are kept.
    /// </summary>
    public static List<MoJingSuit_UI> GetMoJingSuiUIList(this Hero hero)
    {
        List<MoJingSuit_UI> suitList = new List<MoJingSuit_UI>();
        List<MoJingSuit> mojingSuitList = GetMoJingSuitList(hero.MoJingList);
        for (int i = 0; i < mojingSuitList.Count; i++)
        {
            MoJingSuit moJingSuit = mojingSuitList.Get(i);
            for (int j = 0; j < moJingSuit.Data.ConfigList.Count; j++)
            {
                MoJingSuitConfig config = moJingSuit.Data.ConfigList.Get(j);
                if (config.Rank <= moJingSuit.MoJingNumber)
                {
                    suitList.Add(new MoJingSuit_UI() { MoJingSuitID = moJingSuit.MoJingSuitID, Config = config, IsActive = true });
                }
            }
        }
        return suitList;
    }

    /// <summary>
    /// Lists every config of the suit as active, whatever is owned; an ID with no cached source
    /// gives an empty list.
    /// </summary>
    public static List<MoJingSuit_UI> GetMoJingSuiUIList(int suitID)
    {
        List<MoJingSuit_UI> suitList = new List<MoJingSuit_UI>();
        MoJingSuitSource suitSource = SourceCache<MoJingSuitSource>.GetSource(suitID);
        if (suitSource == null)
        {
            return suitList;
        }
        for (int j = 0; j < suitSource.ConfigList.Count; j++)
        {
            MoJingSuitConfig config = suitSource.ConfigList.Get(j);
            suitList.Add(new MoJingSuit_UI() { MoJingSuitID = suitID, Config = config, IsActive = true });
        }

        return suitList;
    }


    public static List<AttributeValue> GetFixAttributeGrowthList(MoJing moJing)
    {
        MoJingAttributePoolSource poolSource = SourceCache < MoJingAttributePoolSource>.GetSource(moJing.Data.FixMoJingAttributePoolID);
        List<MoJingAttributeConfig> attributeList;
        // Steps down by rarity as GetFixAttributeList does: Legendary and Artifact read
        // GrowthAttributeList5, lower rarities down to GrowthAttributeList1.
        switch (moJing.Rarity)
        {
            case Rarity.Legendary:
            case Rarity.Artifact:
                attributeList = poolSource.GrowthAttributeList5;
                break;
            case Rarity.Epic:
                attributeList = poolSource.GrowthAttributeList4;
                break;
            case Rarity.Rare:
                attributeList = poolSource.GrowthAttributeList3;
                break;
            case Rarity.Uncommon:
                attributeList = poolSource.GrowthAttributeList2;
                break;
            default:
                attributeList = poolSource.GrowthAttributeList1;
                break;
        }
        // Only growth entries whose AttributeType appears among the item's fixed attributes are
        // kept, so each growth value lines up with a fixed attribute the item already has.
        return attributeList.Where(a => moJing.FixedAttributeList.Has(fa => fa.Type == a.AttributeType)).Select(r => r.ToAttribute()).ToList();
    }

    /// <summary>
    /// Chooses num entries through RandomShuffle from the pool tier for the item's rarity. Any
    /// exception in the lookup, the switch or the shuffle yields an empty list instead of
    /// propagating.
    /// </summary>
    public static List<AttributeValue> GetFixAttributeList(MoJing moJing, int num = 1)
    {
        try
        {
            MoJingAttributePoolSource poolSource = SourceCache<MoJingAttributePoolSource>.GetSource(moJing.Data.FixMoJingAttributePoolID);
            List<MoJingAttributeConfig> attributeList;
            switch (moJing.Rarity)
            {
                case Rarity.Legendary:
                case Rarity.Artifact:
                    attributeList = poolSource.AttributeList5;
                    break;
                case Rarity.Epic:
                    attributeList = poolSource.AttributeList4;
                    break;
                case Rarity.Rare:
                    attributeList = poolSource.AttributeList3;
                    break;
                case Rarity.Uncommon:
                    attributeList = poolSource.AttributeList2;
                    break;
                default:
                    attributeList = poolSource.AttributeList1;
                    break;
            }
            return attributeList.RandomShuffle(num).Select(r => r.ToAttribute()).ToList();
        }
        catch (Exception)
        {
            return new List<AttributeValue>();
        }

    }

    /// <summary>
    /// Common and any rarity not listed keep the starting count of 0; Uncommon through Legendary
    /// rise from 1 to 4, and Artifact shares 4 with Legendary.
    /// </summary>
    public static int GetMojingRandomAttributeNum(Rarity rarity)
    {
        int count = 0;
        switch (rarity)
        {
            case Rarity.Legendary:
            case Rarity.Artifact:
                count = 4;
                break;
            case Rarity.Epic:
                count = 3;
                break;
            case Rarity.Rare:
                count = 2;
                break;
            case Rarity.Uncommon:
                count = 1;
                break;
        }
        return count;
    }

    /// <summary>
    /// Costs 50 money per exp point, e.g. 120 exp costs 6000; inputs above 42,949,672 exceed the
    /// int range.
    /// </summary>
    public static int GetMoJingLevelUpMoneyCost(int useExp)
    {
        return (useExp * 50);
    }

    /// <summary>
    /// IDs run from 7 for Common up to 12, which Artifact and any unlisted rarity share.
    /// </summary>
    public static int GetMoJingExpTableIDByRarity(Rarity rarity)
    {

        switch (rarity)
        {
            case Rarity.Common:
                return 7;
            case Rarity.Uncommon:
                return 8;
            case Rarity.Rare:
                return 9;
            case Rarity.Epic:
                return 10;
            case Rarity.Legendary:
                return 11;
            case Rarity.Artifact:
            default:
                return 12;
        }
    }

    /// <summary>
    /// Builds rows from the item's own SuitData, one per config and all inactive, so the full tier
    /// list can be shown before any activation is applied.
    /// </summary>
    public static List<MoJingSuit_UI> GetMojingSuitList(this MoJing mojing, Hero hero)
    {
        List<MoJingSuit_UI> suitList = new List<MoJingSuit_UI>();
        MoJingSuitSource suitSorce = mojing.Data.SuitData;
        for (int i = 0; i < suitSorce.ConfigList.Count; i++)
        {
            MoJingSuitConfig config = suitSorce.ConfigList[i];
            MoJingSuit_UI suit = new MoJingSuit_UI() { MoJingSuitID = suitSorce.MoJingSuitID, Config = config, IsActive = false };
            suitList.Add(suit);
        }
        return suitList;
    }

    public static int GetMoJingDecomposeGainExp(this MoJing moJing)
    {
        if (moJing == null) return 0;
        // Refunds three quarters of the item's exp, rounded up, plus a base amount by rarity; exp
        // 10 gives ceil(7.5) = 8 plus that base. A null item yields 0.
        return (int)Math.Ceiling(moJing.Exp * 0.75) + Destiny.Game.Calculation.Instance().GetMoJingDecomposePaybackBaseExp(moJing.Rarity);
    }

    /// <summary>
    /// Filters by type and suit, then orders by sortTag. Positive tags 1 to 3 sort by gain time,
    /// rarity or level descending, and the matching negative tag sorts that key ascending with the
    /// same tie-breakers; tag 0 groups by type first. Any other tag keeps the filtered order.
    /// </summary>
    public static List<MoJing> GetSortMoJingLits(this List<MoJing> sourceList, int sortTag, int type = 0, int suit = 0)
    {
        if (type != 0)//类型为0表示全部内容
        {
            // Where reassigns the local variable to a new list, so the caller's list is not
            // reordered in place.
            sourceList = sourceList.Where(t => (int)t.Data.Type == type).ToList();
        }
        if (suit != 0)//类型为0表示全部内容
        {
            sourceList = sourceList.Where(t => t.Data.MoJingSuitID == suit).ToList();
        }

        switch (sortTag)
        {
            case 0:
                sourceList = sourceList.OrderBy(h => h.Data.Type).ThenByDescending(t => t.Rarity).ThenByDescending(t => t.Level).ThenByDescending(t => t.GainTime).ToList();
                break;
            case 1:
                sourceList = sourceList.OrderByDescending(h => h.GainTime).ThenBy(t => t.Data.Type).ToList();
                break;
            case -1:
                sourceList = sourceList.OrderBy(h => h.GainTime).ThenBy(t => t.Data.Type).ToList();
                break;
            case 2:
                sourceList = sourceList.OrderByDescending(h => h.Rarity).ThenBy(t => t.Data.Type).ThenBy(t => t.Level).ThenByDescending(h => h.GainTime).ToList();
                break;
            case -2:
                sourceList = sourceList.OrderBy(h => h.Rarity).ThenBy(t => t.Data.Type).ThenBy(t => t.Level).ThenByDescending(h => h.GainTime).ToList();
                break;
            case 3:
                // Both level tags order Exp ascending after Level, so only the Level direction
                // differs between 3 and -3.
                sourceList = sourceList.OrderByDescending(h => h.Level).ThenBy(t => t.Exp).ThenBy(t => t.Data.Type).ThenByDescending(t => t.Rarity).ThenByDescending(h => h.GainTime).ToList();
                break;
            case -3:
                sourceList = sourceList.OrderBy(h => h.Level).ThenBy(t => t.Exp).ThenBy(t => t.Data.Type).ThenByDescending(t => t.Rarity).ThenByDescending(h => h.GainTime).ToList();
                break;
        }
        return sourceList;
    }

    /// <summary>
    /// Here tag 1 matches tag 0 of GetSortMoJingLits and tag 2 is its ascending counterpart on
    /// rarity and level; other tags leave the filtered order.
    /// </summary>
    public static List<MoJing> GeMoJingLit(this List<MoJing> sourceList, int type, int suit, int sortTag, int limitMax = 25)
    {
        if (type != 0)//类型为0表示全部内容
        {
            sourceList = sourceList.Where(t => (int)t.Data.Type == type).ToList();
        }
        if (suit != 0)//类型为0表示全部内容
        {
            sourceList = sourceList.Where(t => t.Data.MoJingSuitID == suit).ToList();
        }
        switch (sortTag)
        {
            case 1:
                sourceList = sourceList.OrderBy(h => h.Data.Type).ThenByDescending(t => t.Rarity).ThenByDescending(t => t.Level).ThenByDescending(t => t.GainTime).ToList();
                break;
            case 2:
                sourceList = sourceList.OrderBy(h => h.Data.Type).ThenBy(t => t.Rarity).ThenBy(t => t.Level).ThenByDescending(t => t.GainTime).ToList();
                break;

        }
        // 填充空白
        sourceList = sourceList.FillEmpty<MoJing>(limitMax);
        return sourceList;
    }

}
