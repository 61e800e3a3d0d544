/*
 * Fills one row of a raid boss ranking reward table. It shows a ladder label, a striped background
 * and reward icons drawn from the fixed pool in listRewardIcon. Game values are placed first, then
 * items, and icons left over are hidden before the grid is repositioned. Unlike the point-reward
 * row, it defaults the previous group to 0, sets NeedNum on each icon it uses, uses different
 * stripe alphas and exposes Index publicly.
 */
using Destiny.Game;
using System;
using System.Collections.Generic;
using UnityEngine;
using Destiny.Framework;

public class RaidBossRewardItem : MonoBehaviour
{
    public UILabel txtLadder;
    public UISprite spLadder;
    public UIGrid gridRewardOuter;
    public List<ItemIcon> listRewardIcon;
    public UISprite spBottom;


    public void SetData(RaidBossRankReward_UI reward, int index, RaidBossRankReward_UI prevReward)
    {
        // With 0 as the previous group, a first row with Group 5 shows "1-5", while one with Group
        // 1 shows "1".
        setRank(reward.Group, prevReward != null ? prevReward.Group : 0);
        Index = index;
        renewReward(reward.RewardList);
        
    }

    private void setRank(int rank, int prenRank)
    {
        // Neighbouring groups, such as 3 then 4, get a single rank. A gap, such as 3 then 8, gets
        // the span "4-8".
        if (rank - prenRank <= 1)
        {
            UIHelper.SetTransFormat(txtLadder, "Msg_DJM", rank);
        }
        else
        {
            UIHelper.SetTransFormat(txtLadder, "Msg_DJM", (prenRank + 1) + "-" + rank);
        }
    }

    public int Index
    {
        set {
            if (spBottom != null)
            {
                // Even indexes get alpha 0.3 and odd ones 0.15.
                spBottom.alpha = value % 2 == 0 ? 0.3f : 0.15f;
            }
        }
    }

    private void renewReward(List<ItemReward> rewardList)
    {
        int numIndex = 0;
        List<GameValue> gameValueList = GameValueHelper.ToGameValueList(rewardList);
        int count = gameValueList.Count;
        GameValue gameValue = null;
        for (int i = 0; i < count; i++)
        {
            if (listRewardIcon.Count > numIndex)
            {
                gameValue = CollectionHelper.Get(gameValueList, i);
                ItemIcon icon = CollectionHelper.Get(listRewardIcon, numIndex);
                icon.NeedNum = true;
                UnityHelper.SetGOActive(icon, true);
                icon.SetGameValue(gameValue);
                icon.ShowTip = true;
                icon.SetItemNumber("x" + MathHelper.ToDigital(gameValue.Value));
                numIndex++;
            }
        }
        // numIndex continues from the game-value loop, so items fill the icons after the game
        // values.
        List<Item> itemList = ItemHelper.ToItemList(rewardList, 1);
        count = itemList.Count;
        Item item = null;
        for (int i = 0; i < count; i++)
        {
            if (listRewardIcon.Count > numIndex)
            {
                item = CollectionHelper.Get(itemList, i);
                ItemIcon icon = CollectionHelper.Get(listRewardIcon, numIndex);
                icon.NeedNum = true;
                UnityHelper.SetGOActive(icon, true);
                icon.SetData(item);
                icon.ShowTip = true;
                icon.SetItemNumber("x" + MathHelper.ToDigital(item.Number));
                numIndex++;
            }
        }
        // Icons filled on an earlier call but not needed now are hidden so stale rewards do not
        // remain visible.
        for (int i = numIndex; i < listRewardIcon.Count; i++)
        {
            UnityHelper.SetGOActive(CollectionHelper.Get(listRewardIcon, i), false);
        }
        gridRewardOuter.Reposition();
    }
}
