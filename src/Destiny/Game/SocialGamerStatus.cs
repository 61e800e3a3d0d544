/*
 * Social states; Friend is 0, so an unset value reads as Friend.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum SocialGamerStatus
    {
        Friend,
        Delete,
        Apply,
        Search
    }
}
