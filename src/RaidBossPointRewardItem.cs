/*
 * Fills one row of a raid boss point-reward table with a rank label, a striped background and
 * reward icons. SetData passes the previous row's Group so that setRank can show a span when
 * groups skip ranks. renewReward uses the fixed pool in listRewardIcon. Game values from the
 * reward list go in first, then items. Rewards beyond the size of the pool are not shown. Icons
 * left unused are hidden, and the grid is repositioned.
 */
using Destiny.Game;
using System;
using System.Collections.Generic;
using UnityEngine;
using Destiny.Framework;

public class RaidBossPointRewardItem : MonoBehaviour
{
    public UILabel txtRank;
    public UISprite spBottom;
    public UIGrid gridRewardOuter;
    public List<ItemIcon> listRewardIcon;


    public void SetData(RaidBossRankReward_UI reward, int index, RaidBossRankReward_UI prevReward)
    {

        // -1 marks the first row, which then shows only its own rank.
        setRank(reward.Group, prevReward != null ? prevReward.Group : -1);
        Index = index;
        renewReward(reward.RewardList);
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
                UnityHelper.SetGOActive(icon, true);
                icon.SetGameValue(gameValue);
                icon.ShowTip = true;
                icon.SetItemNumber("x" + MathHelper.ToDigital(gameValue.Value));
                numIndex++;
            }
        }
        // numIndex carries on from the game-value loop, so items take the icons after the game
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
                UnityHelper.SetGOActive(icon, true);
                icon.SetData(item);
                icon.ShowTip = true;
                icon.SetItemNumber("x" + MathHelper.ToDigital(item.Number));
                numIndex++;
            }
        }
        // The icons are reused between calls, so icons filled for an earlier, longer reward list
        // are hidden here.
        for (int i = numIndex; i < listRewardIcon.Count; i++)
        {
            UnityHelper.SetGOActive(CollectionHelper.Get(listRewardIcon, i), false);
        }
        gridRewardOuter.Reposition();
    }

    private void setRank(int rank, int prenRank)
    {
        // With previous rank 3 and rank 10 the label gets "4-10". With previous rank 3 and rank 4
        // it gets "4". A first row, with -1, always gets the bare rank.
        if (prenRank > 0 && rank - prenRank > 1)
        {
            UIHelper.SetTransFormat(txtRank, "Msg_DJM", prenRank + 1 + "-" + rank);
        }
        else
        {
            UIHelper.SetTransFormat(txtRank, "Msg_DJM", rank);
        }
    }

    private int Index
    {
        set {
            if (spBottom != null)
            {
                // Rows alternate their background alpha: 0.2 on even indexes and 0.3 on odd ones.
                spBottom.alpha = value % 2 == 0 ? 0.2f : 0.3f;
            }
        }
    }
}
