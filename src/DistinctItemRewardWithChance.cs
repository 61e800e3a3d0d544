/*
 * Equality comparer that treats two ItemRewardWithChance entries as the same when their ItemID
 * values match.
 */
using System.Collections;
using System.Collections.Generic;
using Destiny.Game;

public class DistinctItemRewardWithChance : IEqualityComparer<ItemRewardWithChance>
{
    public bool Equals(ItemRewardWithChance x, ItemRewardWithChance y)
    {
        return x.ItemID == y.ItemID;
    }

    public int GetHashCode(ItemRewardWithChance obj)
    {
        if (obj == null)
        {
            // A null entry hashes to 0; others hash by their string form.
            return 0;
        }
        return obj.ToString().GetHashCode();
    }
}
