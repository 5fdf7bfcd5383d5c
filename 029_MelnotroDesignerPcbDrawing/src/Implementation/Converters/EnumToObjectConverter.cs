/*
 * Maps enum values to arbitrary objects for one-way WPF bindings, using a list of MapItem pairs
 * declared in XAML.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.Windows.Markup;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    /// <summary>
    /// ContentProperty lets MapItem elements be written directly inside the converter element in
    /// XAML.
    /// </summary>
    [ContentProperty(nameof(Map))]
    public class EnumToObjectConverter : IValueConverter
    {
        public ObservableCollection<MapItem> Map { get; set; } = new ObservableCollection<MapItem>();

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The first pair whose Source equals the value wins, and an unmatched value gives
            // null. Boxed enum equality needs the same enum type and the same value.
            var mapItem = Map.FirstOrDefault(x => x.Source.Equals(value));
            return mapItem?.Target;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    public class MapItem
    {
        public MapItem()
        {
        }

        public MapItem(Enum source, object target)
        {
            Source = source;
            Target = target;
        }

        public Enum Source { get; set; }
        public object Target { get; set; }
    }
}
