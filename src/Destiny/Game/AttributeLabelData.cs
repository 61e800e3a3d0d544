namespace Destiny.Game
{
    /// <summary>
    /// One row of an attribute panel: the attribute type with its value, the extra value and the
    /// maximum (AttributeHelper.GetAttributeLabelList builds them).
    /// </summary>
    public class AttributeLabelData
    {
        public AttributeType Type;

        /// <summary>
        /// True when the extra value has a flat part to show.
        /// </summary>
        public bool needExtra;

        private double _value;

        private double _extraValue;

        private double _maxValue;

        public AttributeLabelData(AttributeType type, double value, double extraValue, double maxValue)
        {
            Type = type;
            _value = value;
            _extraValue = extraValue;
            _maxValue = maxValue;
        }
    }
}
