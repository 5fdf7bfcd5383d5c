/*
 * Calls three value converters directly with the invariant culture, checking the text or
 * Visibility they produce and, for DoubleConverter, the value read back from text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using Melnotro.Controls.Wpf.Converters;
using Xunit;

namespace Melnotro.Controls.Wpf.Tests
{
    /// <summary>
    /// Value converters the grids and editors bind through.
    /// </summary>
    public class ConverterTests
    {
        [WpfFact]
        public void Double_shows_zero_by_style_and_reads_a_comma_as_the_decimal_point()
        {
            var converter = new DoubleConverter();

            // The converter parameter picks how zero is shown: empty text or "0.000". With no
            // parameter the number is formatted normally.
            Assert.Equal(string.Empty, converter.Convert(0d, typeof(string), DoubleStyles.ZeroAsEmpty, CultureInfo.InvariantCulture));
            Assert.Equal("0.000", converter.Convert(0d, typeof(string), DoubleStyles.ZeroAs0_000, CultureInfo.InvariantCulture));
            Assert.Equal("1.25", converter.Convert(1.25d, typeof(string), null, CultureInfo.InvariantCulture));
            // A comma is read as the decimal point, so "1,5" gives 1.5; text that cannot be parsed
            // gives 0 rather than an exception.
            Assert.Equal(1.5d, converter.ConvertBack("1,5", typeof(double), null, CultureInfo.InvariantCulture));
            Assert.Equal(0d, converter.ConvertBack("abc", typeof(double), null, CultureInfo.InvariantCulture));
        }

        [WpfFact]
        public void Several_booleans_give_one_visibility_by_operator_and_parameter()
        {
            var or = new MultiBooleanToVisibilityConverter { Operator = MultiBooleanToVisibilityConverter.OperatorType.Or };
            var and = new MultiBooleanToVisibilityConverter { Operator = MultiBooleanToVisibilityConverter.OperatorType.And };
            // Only the middle entry is true; the string entry is not a boolean.
            var values = new object[] { false, true, "not a bool" };

            // Or needs one true value, giving Visible. And fails on the false and the non-boolean,
            // giving Collapsed, and the "Inverted" parameter flips that to Visible.
            Assert.Equal(Visibility.Visible, or.Convert(values, typeof(Visibility), null, CultureInfo.InvariantCulture));
            Assert.Equal(Visibility.Collapsed, and.Convert(values, typeof(Visibility), null, CultureInfo.InvariantCulture));
            Assert.Equal(Visibility.Visible, and.Convert(values, typeof(Visibility), "Inverted", CultureInfo.InvariantCulture));
            // The "invertedhidden" parameter flips Or's true result to Hidden instead of
            // Collapsed; a lone DependencyProperty.UnsetValue yields Collapsed.
            Assert.Equal(Visibility.Hidden, or.Convert(values, typeof(Visibility), "invertedhidden", CultureInfo.InvariantCulture));
            Assert.Equal(Visibility.Collapsed, or.Convert(new[] { DependencyProperty.UnsetValue }, typeof(Visibility), null, CultureInfo.InvariantCulture));
        }

        [WpfFact]
        public void Enum_without_a_single_member_is_described_by_its_text()
        {
            IValueConverter converter = new EnumDescriptionConverter();

            // A flags combination that is not a single member is shown as its members' names
            // joined by a comma, and an undefined value such as 9 as its number.
            Assert.Equal("ReadOnly, Hidden", converter.Convert(FileAttributes.ReadOnly | FileAttributes.Hidden, typeof(string), null, CultureInfo.InvariantCulture));
            Assert.Equal("9", converter.Convert((DayOfWeek)9, typeof(string), null, CultureInfo.InvariantCulture));
        }
    }
}
