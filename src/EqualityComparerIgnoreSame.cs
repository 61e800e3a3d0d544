/*
 * Equality comparer for ItemDrop_UI that treats drops with the same ItemID as equal and uses that
 * ID as the hash.
 */
using System.Collections;
using System.Collections.Generic;
using Destiny.Game;

public class EqualityComparerIgnoreSame : IEqualityComparer<ItemDrop_UI>
{
    public bool Equals(ItemDrop_UI x, ItemDrop_UI y)
    {
        return x.ItemID == y.ItemID;
    }

    public int GetHashCode(ItemDrop_UI obj)
    {
        return obj.ItemID;
    }
}
