using System.Globalization;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A number of decimal places offered for dimension values; shown as a sample number with that
    /// many decimals (2 is "0.00").
    /// </summary>
    public class NumberPrecision
    {
        public NumberPrecision()
        {
        }

        public NumberPrecision(int value)
        {
            Value = value;
        }

        public int Value { get; set; }

        public override string ToString()
        {
            return CreateText(Value);
        }

        protected virtual string CreateText(int precision)
        {
            return 0d.ToString("F" + precision, CultureInfo.InvariantCulture);
        }
    }
}
