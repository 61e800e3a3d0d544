/*
 * Defines a shop dialog text entry and a time-bounded ServerShop record. The record points to a
 * ShopSource by ID and reports whether its end time has passed.
 */
using System;
using ProtoBuf;
using Destiny.Framework;
using Destiny.Core;

namespace Destiny.Game
{
    [ProtoContract]
    public class ShopDialog : ISourceEntity
    {
        [ProtoMember(1)]
        public string Dialog { set; get; }
        public string Serialize()
        {
            return "s";
        }

        public void Deserialize(string data)
        {

        }
    }

    [ProtoContract]
    public class ServerShop
    {
        [ProtoMember(1)]
        public int ShopID;
        [ProtoMember(2)]
        public DateTime StartTime;
        [ProtoMember(3)]
        public DateTime EndTime;


        public ShopSource Data
        {
            get
            {
                return SourceCache<ShopSource>.GetSource(ShopID);
            }
        }

        public bool HasExpired
        {
            get
            {
                // Counts as expired from the moment Now equals EndTime onward. StartTime plays no
                // part in this check.
                return TimeHelper.Now.CompareTo(EndTime) >= 0;
            }
        }
    }
}
