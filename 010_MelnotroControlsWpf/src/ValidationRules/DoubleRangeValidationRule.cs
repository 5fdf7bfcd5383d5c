/*
 * A double range rule whose default bounds span every finite double. It parses with the invariant
 * culture after turning commas into dots.
 */
using System.Globalization;

namespace Melnotro.Controls.Wpf.ValidationRules;

public class DoubleRangeValidationRule : BaseNumericRangeValidationRule<double>
{
    public DoubleRangeValidationRule()
    {
        Min = double.MinValue;
        Max = double.MaxValue;
    }

    public override bool TryParse(string? s, out double result)
    {
        // For example "3,25" becomes "3.25" and parses as 3.25.
        return double.TryParse(s?.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out result);
    }
}
