/*
 * Looks up the entity that an EntityReference points to through an IEntityProvider and turns that
 * entity's "Color" property into a SolidColorBrush for a multi-binding. values[0] must be the
 * reference and values[1] the provider. Any other arrangement, a missing entity, or a color of an
 * unrecognized type returns DependencyProperty.UnsetValue.
 */
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;
using System.Globalization;
using System.Numerics;
using System.Windows;
using System.Windows.Data;
using Color = System.Windows.Media.Color;

namespace Melnotro.ActiveManufacturing.Converters
{
    public class EntityReferenceToSolidBrushConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values[0] is EntityReference reference)
            {
                if (values[1] is IEntityProvider provider)
                {
                    var entity = provider.GetEntity(reference.Id);
                    // A null entity leaves brush null, so no color branch matches and the
                    // converter returns UnsetValue.
                    object brush = entity != null ? entity.Properties["Color"] : null;
                    // Float-based components are assigned through the Sc* properties, while the
                    // byte-based types below use A, R, G and B.
                    if (brush is System.Numerics.Color sharpDxBrush)
                    {
                        brush = new Color()
                        {
                            ScA = sharpDxBrush.A,
                            ScR = sharpDxBrush.R,
                            ScG = sharpDxBrush.G,
                            ScB = sharpDxBrush.B
                        };
                    }
                    else if (brush is Color8 color8Brush)
                    {
                        brush = new Color()
                        {
                            A = color8Brush.A,
                            R = color8Brush.R,
                            G = color8Brush.G,
                            B = color8Brush.B
                        };
                    }
                    else if (brush is System.Drawing.Color xamarinBrush)
                    {
                        brush = new Color()
                        {
                            A = xamarinBrush.A,
                            R = xamarinBrush.R,
                            G = xamarinBrush.G,
                            B = xamarinBrush.B
                        };
                    }
                    // A value that is already a WPF Color reaches this check unchanged and is
                    // wrapped directly.
                    if (brush is Color localBrush)
                    {
                        return new System.Windows.Media.SolidColorBrush(localBrush);
                    }
                }
            }
            // UnsetValue tells WPF to use the binding's fallback value in place of a result.
            return DependencyProperty.UnsetValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
