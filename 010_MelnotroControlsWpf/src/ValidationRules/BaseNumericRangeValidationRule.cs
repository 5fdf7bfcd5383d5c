/*
 * Checks that a value parses to a number within an inclusive range. The subclass supplies the
 * parsing through TryParse, and the CompareTo bounds check then rejects values outside Min or Max.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf.ValidationRules;

/// <summary>
/// Accepts text that TryParse reads as a number between Min and Max, both included.
/// </summary>
public abstract class BaseNumericRangeValidationRule<T> : ValidationRule where T : IComparable<T>
{
    public T Min { get; set; }

    public T Max { get; set; }

    public abstract bool TryParse(string? s, out T result);

    public override ValidationResult Validate(object value, CultureInfo cultureInfo)
    {
        if (!TryParse(value?.ToString(), out var number))
            return new ValidationResult(false, "Not a valid number");

        // Both ends are inclusive. With Min 0 and Max 10, the value 10 passes and 11 fails. Unset
        // bounds stay default(T), so an int rule with neither bound set accepts only 0.
        if (number.CompareTo(Min) < 0 || number.CompareTo(Max) > 0)
            return new ValidationResult(false, string.Format(CultureInfo.CurrentCulture, "The value must be between {0} and {1}", Min, Max));

        return ValidationResult.ValidResult;
    }
}
