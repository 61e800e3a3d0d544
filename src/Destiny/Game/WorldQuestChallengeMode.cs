/*
 * Challenge restrictions: implicit values from None at 0, with one pinned member that leaves a
 * gap.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum WorldQuestChallengeMode
    {
        None,
        NumberLimit,
        BasicRoleForbidden,
        BasicRoleRequire,
        MaleRequire,
        /// <summary>
        /// FemaleRequire is pinned to 6, so 5 is unused and BattlePropertyForbidden ends at 11.
        /// </summary>
        FemaleRequire = 6,
        HeroRequire,
        PetRequire,
        PetForbidden,
        BattlePropertyRequire,
        BattlePropertyForbidden
    }
}
