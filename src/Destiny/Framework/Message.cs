/*
 * Defines the protobuf message that the server sends and GameClient routes by Type, with session
 * matched against request tickets and typed lists carrying the payload. The Add methods append to
 * those lists, and GetData and SetData cache the serialized bytes of the whole object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Destiny.Framework;
using Destiny;

namespace Destiny.Framework
{
    [ProtoContract]
    public class Message
    {
        [ProtoMember(1)]
        public int Type;

        [ProtoMember(2)]
        public int session;

        [ProtoMember(3)]
        public List<bool> Bool = new List<bool>();
        [ProtoMember(4)]
        public List<int> Int = new List<int>();
        [ProtoMember(5)]
        public List<double> Dbl = new List<double>();
        [ProtoMember(6)]
        public List<string> Str = new List<string>();
        [ProtoMember(7)]
        public List<DateTime> Dat = new List<DateTime>();
        [ProtoMember(8)]
        public List<byte[]> Obj = new List<byte[]>();

        /// <summary>
        /// Defaults to the local DateTime.Now in ticks, 100 ns units, minus a fixed offset.
        /// </summary>
        [ProtoMember(9)]
        public double ServerTime = DateTime.Now.Ticks - 621355968000000000;

        /// <summary>
        /// UniqueID and ThreadID have no ProtoMember, so they are not serialized.
        /// </summary>
        public Guid UniqueID;
        public int ThreadID;

        private byte[] _data;

        public Message()
        {
        }

        /// <summary>
        /// Stores the enum's integer value as Type.
        /// </summary>
        public Message(Enum type, int session = 0)
        {
            Type = Convert.ToInt32(type);
            this.session = session;
        }

        public void AddBool(Boolean value)
        {
            Bool.Add(value);
        }

        public void AddInt(Int32 value)
        {
            Int.Add(value);
        }
        public void AddInt(Enum value)
        {
            Int.Add(Convert.ToInt32(value));
        }

        public void AddDouble(double value)
        {
            Dbl.Add(value);
        }

        /// <summary>
        /// A null value becomes an empty string, so Str never holds null from this method.
        /// </summary>
        public void AddString(string value)
        {
            Str.Add(value == null ? string.Empty : value);
        }

        public void AddDateTime(DateTime value)
        {
            Dat.Add(value);
        }

        /// <summary>
        /// Null values add nothing and others are serialized first, so Obj indexes shift when a
        /// null is skipped.
        /// </summary>
        public void AddObj<T>(T value)
        {
            if (value != null)
                Obj.Add(SerializationHelper.Serialize(value));
        }

        /// <summary>
        /// Returns the cached bytes; Add calls made after the first serialization are not reflected
        /// unless forceUpdate is true.
        /// </summary>
        public byte[] GetData(bool forceUpdate = false)
        {
            if ((_data == null) | forceUpdate)
                SetData(forceUpdate);

            return _data;
        }

        public void SetData(bool forceUpdate = false)
        {
            if ((_data == null) | forceUpdate)
                _data = SerializationHelper.Serialize(this);
        }
    }
}
