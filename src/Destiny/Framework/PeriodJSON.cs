using System;

namespace Destiny.Framework
{
    /// <summary>
    /// The values of a JSON record, in order (Period.ToJSON).
    /// </summary>
    public class PeriodJSON<T1, T2, T3, T4, T5> : Tuple<T1, T2, T3, T4, T5>
    {
        public PeriodJSON(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5) : base(item1, item2, item3, item4, item5)
        {
        }
    }
}
