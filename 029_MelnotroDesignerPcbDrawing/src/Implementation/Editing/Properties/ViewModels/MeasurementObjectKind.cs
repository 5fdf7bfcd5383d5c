/*
 * Two-valued kind, Fixed or Multiplier; Fixed is value 0 and therefore the default.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public enum MeasurementObjectKind
    {
        Fixed,
        Multiplier
    }
}
