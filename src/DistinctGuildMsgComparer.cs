/*
 * Equality comparer that treats two guild messages as equal when their Date values match, with
 * null hashing to 0.
 */
using System.Collections;
using System.Collections.Generic;
using Destiny.Game;

public class DistinctGuildMsgComparer : IEqualityComparer<IGuildMessage>
{
    public bool Equals(IGuildMessage x, IGuildMessage y)
    {
        return x.Date == y.Date;
    }

    public int GetHashCode(IGuildMessage obj)
    {
        if (obj == null)
        {
            return 0;
        }

        return obj.ToString().GetHashCode();
    }
}
