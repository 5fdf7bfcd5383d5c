/*
 * Converts view-model values into display values for WPF bindings: booleans to 0/1 indices and
 * back, several color struct types into a SolidColorBrush, a JSON edit-options string into a
 * multi-line flag, groups of estimations into summed cost and time text, and board counts into
 * quantity labels. The two aggregation converters pass their totals to TextFormatter, which
 * renders "-" for a missing value and picks a display culture from the currency.
 * MultiValueConverterChain feeds each converter's result into the next one as the first binding
 * value. BoolToIndexConverter is the only one here that converts back.
 */
using Melnotro.ActiveManufacturing.ViewModels;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Infrastructure.Globalization;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using SysColor = System.Drawing.Color;

namespace Melnotro.ActiveManufacturing.Converters
{
    public class BoolToIndexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a bool, including null, counts as false.
            bool boolValue = value is bool && (bool) value;
            // The parameter is lower-cased before the comparison, so "Invert" and "INVERT" also
            // flip the result.
            if (parameter?.ToString().ToLower() == "invert")
            {
                boolValue = !boolValue;
            }
            return boolValue ? 1 : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any positive int maps to true, while zero, negatives and non-int values map to
            // false, so a round trip through Convert and ConvertBack returns the original bool.
            bool intValue = value is int && (int) value > 0 ? true : false;
            if (parameter?.ToString().ToLower() == "invert")
            {
                intValue = !intValue;
            }
            return intValue;

        }
    }
    public class ColorToSolidBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                type = type.GetGenericArguments()[0];
                value = System.Convert.ChangeType(value, type);
            }
            // Each supported color type is tried in turn, and the first match produces the brush.
            var wpfBrush = value as System.Windows.Media.Color?;
            if (wpfBrush != null)
            {
                return new System.Windows.Media.SolidColorBrush(wpfBrush.Value);
            }
            var xamarinBrush = value as SysColor?;
            if (xamarinBrush != null)
            {
                return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(xamarinBrush.Value.A,
                    xamarinBrush.Value.R, xamarinBrush.Value.G, xamarinBrush.Value.B));
            }
            var directxWpfBrush = value as System.Numerics.Color?;
            if (directxWpfBrush != null)
            {
                // These components are passed as scRGB floats instead of bytes.
                return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromScRgb(directxWpfBrush.Value.A,
                    directxWpfBrush.Value.R, directxWpfBrush.Value.G, directxWpfBrush.Value.B));
            }
            var directxWinRtBrush = value as Color8?;
            if (directxWinRtBrush != null)
            {
                return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(directxWinRtBrush.Value.A,
                    directxWinRtBrush.Value.R, directxWinRtBrush.Value.G, directxWinRtBrush.Value.B));
            }
            // Unrecognized value types get the same transparent brush as null.
            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    public class TextEditOptionsAcceptsReturnConverter : IValueConverter
    {
        /// <summary>
        /// Only these two line limits are read from the JSON, and any other properties in it are
        /// ignored.
        /// </summary>
        private class TextEditOptions
        {
            public int? MinLines { get; set; }
            public int? MaxLines { get; set; }
        }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var editOptions = new TextEditOptions();
            // A null or empty string leaves both limits null, so the result is false.
            if (value is string s && !string.IsNullOrEmpty(s))
            {
                editOptions = JsonConvert.DeserializeObject<TextEditOptions>(s);
            }
            // The result is true when either limit is above 1. For example, {"MaxLines":3} gives
            // true and {"MinLines":1} gives false.
            return (editOptions.MinLines.HasValue && editOptions.MinLines.Value > 1) ||
                   (editOptions.MaxLines.HasValue && editOptions.MaxLines.Value > 1);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    public class EstimationCostAggregationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var aggregateGroup = value as GroupViewModel<EstimationViewModel>;
            // Items without a Cost are dropped. A null value or a non-group value becomes an empty
            // sequence.
            var estimationCosts = (aggregateGroup?.Items.OfType<EstimationViewModel>() ?? Enumerable.Empty<EstimationViewModel>())
                .Where(x => x.Cost != null);
            // The sum starts from the first item's Cost and adds the rest with Money's + operator.
            // With no costs, null is formatted, which gives "-".
            return TextFormatter.FormatCost(estimationCosts.Any() ? estimationCosts.Skip(1)
                .Aggregate(estimationCosts.First().Cost, (a, x) => a + x.Cost) : null, false);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    public class EstimationTimeAggregationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var aggregateGroup = value as GroupViewModel<EstimationViewModel>;
            var estimationTimes = (aggregateGroup?.Items.OfType<EstimationViewModel>() ?? Enumerable.Empty<EstimationViewModel>())
                .Where(x => x.Time != null);
            // Times are summed from TimeSpan.Zero. For example, 1.2 and 2 days total 3.2 days,
            // which is shown as "3 days". An empty set gives null, which is shown as "-".
            var totalTime = estimationTimes.Any() ?
                estimationTimes.Aggregate(TimeSpan.Zero, (a, x) => a + x.Time.Value) : (TimeSpan?) null;
            return TextFormatter.FormatTime(totalTime);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    public class MultiValueConverterChain : System.Collections.Generic.List<IMultiValueConverter>, IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // values[0] is the seed. Each converter gets a copy of the original values with slot 0
            // replaced by the previous result. An empty chain returns values[0] unchanged.
            var convertedValues = this.Aggregate(values[0],
                (current, converter) =>
                {
                    // A copy is made so the caller's array is never overwritten between steps.
                    var m = (object[]) values.Clone();
                    m[0] = current;
                    return converter.Convert(m, targetType, parameter, culture);
                });
            return convertedValues;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class PcbQuantityTextConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The thread culture takes precedence. The binding's culture is used only when the
            // thread culture is null.
            culture = Thread.CurrentThread.CurrentCulture ?? culture;
            // A non-int count becomes 0, and a missing packaging value becomes the enum default.
            var boardsCount = values[0] is int ? (int) values[0] : 0;
            var pcbPackaging = values[1] is EAmfPcbPackaging ? (EAmfPcbPackaging) values[1] : default(EAmfPcbPackaging);
            // English cultures get inline plurals: 1 gives "1 board", 0 gives "0 boards", and 3
            // panels give "3 panels".
            if (culture == null || culture.Name.StartsWith("en"))
            {
                var suffix = boardsCount != 1 ? "s" : string.Empty;
                return pcbPackaging == EAmfPcbPackaging.SinglePcb
                    ? $"{boardsCount} board{suffix}" : $"{boardsCount} panel{suffix}";
            }
            // Other cultures append a resource suffix without any plural handling.
            return pcbPackaging == EAmfPcbPackaging.SinglePcb
                ? $"{boardsCount} {Properties.Resources.PcbQuantitySuffix}"
                : $"{boardsCount} {Properties.Resources.PanelQuantitySuffix}";
        
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public static class TextFormatter
    {
        private static readonly CultureInfo enusCulture = CultureInfo.GetCultureInfo("en-US");
        public static string FormatTime(TimeSpan? time, bool signed = false)
        {
            // A null time is treated as zero days and is shown as "-".
            var days = time != null ? time.Value.TotalDays : 0;
            if (days == 0)
            {
                return "-";
            }
            // The absolute value is rounded. For example, 0.3 days rounds to 0 and is shown as "<1
            // day", while an exact zero was already returned as "-" above.
            var numDays = (int)Math.Round(Math.Abs(days));
            if (numDays < 1)
            {
                return "<1 day";
            }
            // The sign appears only when signed is true. Without it, a negative span shows only
            // its magnitude, because the day count uses the absolute value. For example, -2.6 days
            // with signed set gives "-3 days".
            var sign = signed ? days > 0 ? "+" : days < 0 ? "-" : string.Empty : string.Empty;
            if (numDays == 1)
            {
                return $"{sign}1 day";
            }
            return $"{sign}{numDays} days";
        }

        public static string FormatCost(Money money, bool signed = false)
        {
            // A null Money, or a null amount, is shown as "-".
            var amount = money?.Amount;
            // A Money without a currency is formatted as USD.
            var currency = money?.Currency ?? Currency.USD;
            if (amount == null)
            {
                return "-";
            }
            var sign = signed ? amount > 0 ? "+" : amount < 0 ? "-" : string.Empty : string.Empty;
            var culture = GetCurrencyCulture(currency);
            if (culture != null)
            {
                // The "C" format uses the culture's currency symbol and separators, so 1234.5 in
                // en-US gives "$1,234.50".
                return sign + amount.Value.ToString("C", culture);
            }
            // A currency with no mapped culture is shown as a plain invariant number without a
            // symbol.
            return sign + amount.Value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Only RUB, CNY and USD are mapped to a culture. Every other currency returns null.
        /// </summary>
        private static CultureInfo GetCurrencyCulture(Currency currency)
        {
            switch (currency)
            {
                case Currency.RUB:
                    return CultureInfo.GetCultureInfo("ru-RU");
                case Currency.CNY:
                    return CultureInfo.GetCultureInfo("zh-CN");
                case Currency.USD:
                    return CultureInfo.GetCultureInfo("en-US");
                default:
                    return null;
            }
        }
    }
}
