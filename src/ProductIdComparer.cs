/*
 * Equality comparer that matches SocialGamer objects by GamerID, treating two nulls as equal and
 * hashing null to 0.
 */
using System.Collections.Generic;

public class ProductIdComparer : IEqualityComparer<SocialGamer>
{
    public bool Equals(SocialGamer x, SocialGamer y)
    {
        if (x == null)
        {
            return y == null;
        }
        return x.GamerID == y.GamerID;
    }

    public int GetHashCode(SocialGamer obj)
    {
        if (obj == null)
        {
            return 0;
        }
        return obj.GamerID.GetHashCode();
    }
}
