using System.Collections.Generic;
using Destiny.Framework;

namespace Destiny.Game
{
    /// <summary>
    /// 英雄助手.
    /// </summary>
    public static class HeroHelper
    {
        /// <summary>
        /// The guild tech bonus last set for each hero, by the hero's UniqueID.
        /// </summary>
        private static readonly Dictionary<int, List<AttributeValue>> _techAttributeTable = new Dictionary<int, List<AttributeValue>>();

        /// <summary>
        /// A deep copy made through the hero's wire form; null gives null.
        /// </summary>
        public static Hero Clone(Hero hero)
        {
            if (hero == null)
            {
                return null;
            }
            return SerializationHelper.Deserialize<Hero>(SerializationHelper.Serialize(hero));
        }

        /// <summary>
        /// Sets the guild tech attributes that apply to hero, replacing those set before. Hero has
        /// no attribute member, so they are kept here by the hero's UniqueID.
        /// </summary>
        public static void RenewAttribute(Hero hero, List<AttributeValue> techAttributeList)
        {
            List<AttributeValue> list = new List<AttributeValue>();
            if (techAttributeList != null)
            {
                list.Combine(techAttributeList);
            }
            _techAttributeTable[hero.UniqueID] = list;
        }
    }
}
