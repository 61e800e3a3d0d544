using System.Text;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class AttributeValue : ISourceEntity
    {
        /// <summary>
        /// Needed so an instance can be created empty and then filled by protobuf or by
        /// Deserialize.
        /// </summary>
        public AttributeValue()
        {
        }

        public AttributeValue(AttributeType type, double value, double percentageValue, int flag)
        {
            Type = type;
            Value = value;
            PercentageValue = percentageValue;
            Flag = flag;
        }

        [ProtoMember(1)]
        public AttributeType Type { get; set; }

        [ProtoMember(2)]
        public double Value { get; set; }

        [ProtoMember(3)]
        public double PercentageValue { get; set; }

        [ProtoMember(4)]
        public int Flag { get; set; }

        /// <summary>
        /// Scales both parts and keeps Type and Flag; the operand is left unchanged.
        /// </summary>
        public static AttributeValue operator *(AttributeValue attribute, double ratio)
        {
            // For example, Value 100 and PercentageValue 25 times 0.5 give 50 and 12.5. A null
            // operand throws.
            return new AttributeValue(attribute.Type, attribute.Value * ratio, attribute.PercentageValue * ratio, attribute.Flag);
        }

        /// <summary>
        /// Text form "Type^Value^PercentageValue^Flag" with Type as its number, e.g. "1^100^25^0".
        /// </summary>
        public string Serialize()
        {
            var sb = new StringBuilder();
            sb.Append((int)Type).Append("^");
            // Doubles are written in the current culture's number format, and TryParse below reads
            // them back the same way.
            sb.Append(Value).Append("^");
            sb.Append(PercentageValue).Append("^");
            sb.Append(Flag);
            return sb.ToString();
        }

        public void Deserialize(string data)
        {
            var paras = data.SplitTrim("^");
            Type = (AttributeType)LinqHelper.GetInt(paras, 0);
            double value;
            // A missing or unparsable part leaves the value at 0 rather than throwing.
            double.TryParse(LinqHelper.GetString(paras, 1, ""), out value);
            Value = value;
            double percentageValue;
            double.TryParse(LinqHelper.GetString(paras, 2, ""), out percentageValue);
            PercentageValue = percentageValue;
            Flag = LinqHelper.GetInt(paras, 3);
        }
    }
}
