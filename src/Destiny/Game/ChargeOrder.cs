/*
 * Protobuf record pairing a charge order's Guid with the time it was created.
 */
using System;
using LitJson;
using ProtoBuf;
using Destiny.Framework;
using UnityEngine; 
namespace Destiny.Game
{
    [ProtoContract]
    public class ChargeOrder
    {
        [ProtoMember(1)]
        public Guid UniqueID;
        [ProtoMember(2)]
        public DateTime CreatedTime; 
    }
}
