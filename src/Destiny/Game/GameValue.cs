/*
 * Defines two typed game values that travel both as protobuf messages and as caret-delimited
 * strings through ISourceEntity's Serialize and Deserialize. GameValue holds a type and an integer
 * amount, optionally scaled when built, and RatioGameValue adds a double ratio.
 */
using System;
using System.Text;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class GameValue : ISourceEntity
    {
        public GameValue()
        {
        }

        /// <summary>
        /// A positive extraRatio scales value by 1 + extraRatio, and Convert.ToInt32 rounds to the
        /// nearest integer with ties going to even: 10 with 0.25 gives 12.5, stored as 12. A zero
        /// or negative ratio keeps value as given.
        /// </summary>
        public GameValue(GameValueType type, int value, double extraRatio = 0)
        {
            this.Type = type;
            if (extraRatio > 0)
                value = Convert.ToInt32(value * (1 + extraRatio));
            this.Value = value;
        }

        [ProtoMember(1)]
        public GameValueType Type { get; set; }

        [ProtoMember(2)]
        public int Value { get; set; }

        /// <summary>
        /// Writes the enum's integer, a caret and then the value, so type 3 with value 50 gives
        /// "3^50".
        /// </summary>
        public virtual string Serialize()
        {
            var builder = new StringBuilder();
            builder.Append((int)Type).Append("^");
            builder.Append(Value);
            return builder.ToString();
        }

        public virtual void Deserialize(string data)
        {
            string[] dataList = data.SplitTrim("^");
            Type = (GameValueType)dataList.GetInt(0);
            Value = dataList.GetInt(1);
        }

        /// <summary>
        /// Has no ProtoMember tag and is absent from the string form, so neither serialization
        /// carries it.
        /// </summary>
        public DepositType DepositType
        { get; set; }
    }

    [ProtoContract]
    public class RatioGameValue : ISourceEntity
    {
        [ProtoMember(1)]
        public GameValueType Type { get; set; }

        [ProtoMember(2)]
        public int Value { get; set; }

        [ProtoMember(3)]
        public double Ratio { get; set; }

        /// <summary>
        /// Each field, including the ratio, is followed by a caret, so the string ends with one, as
        /// in "3^50^0.5^".
        /// </summary>
        public string Serialize()
        {
            var builder = new StringBuilder();
            builder.Append((int)Type).Append("^");
            builder.Append(Value).Append("^");
            builder.Append(Ratio).Append("^");
            return builder.ToString();
        }

        public void Deserialize(string data)
        {
            string[] dataList = data.SplitTrim("^");
            Type = dataList.GetEnum<GameValueType>(0);
            Value = dataList.GetInt(1);
            Ratio = dataList.GetDouble(2);
        }
    }
}
