using System;

namespace Destiny.Framework
{
    /// <summary>
    /// The values of a JSON record, in order (TagText.ToJSON).
    /// </summary>
    public class TagTextJSON<T1, T2> : Tuple<T1, T2>
    {
        public TagTextJSON(T1 item1, T2 item2) : base(item1, item2)
        {
        }
    }
}
