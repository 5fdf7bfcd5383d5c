/*
 * Units with short Description labels; Millimeters is both the declared default and the zero
 * value, so reordering members would change the zero value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    [DefaultValue(Millimeters)]
    public enum MeasurementSystem
    {
        [Description("mm")]
        Millimeters,

        [Description("mil")]
        Mils,

        [Description("in")]
        Inches,

        [Description("cm")]
        Centimeters,

        [Description("m")]
        Meters,

        [Description("ft")]
        Feet,
    }
}
