/*
 * Permission kinds numbered from ChangeTitle at 1 to SetGuildPointAutoChange at 7.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum Permission
    {
        /// <summary>
        /// No member holds 0, so default(Permission) names none of them.
        /// </summary>
        ChangeTitle = 1,
        Kick,
        ChangeAnnouncement,
        Approval,
        Dissolve,
        ChangeIcon,
        SetGuildPointAutoChange
    }
}
