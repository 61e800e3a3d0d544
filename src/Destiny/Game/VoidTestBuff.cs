/*
 * Protobuf contract wrapping a single list of AttributeValue entries, which starts empty on
 * construction.
 */
using Destiny.Framework;
using System.Collections.Generic;
using UnityEngine;

namespace Destiny.Game
{
    [global::ProtoBuf.ProtoContract]
    public class VoidTestBuff
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AttributeValue> AttributeTable = new List<AttributeValue>();
    }
}
