/*
 * Campaign states; UnActive is 0, so a fresh value reads as it.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum MapCampaignState
    {
        UnActive,
        Actived,
        Completed
    }
}
