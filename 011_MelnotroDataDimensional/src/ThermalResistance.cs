using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class ThermalResistance
    {
        /// <summary>
        /// <see cref="ThermalResistanceUnit.CelsiusPerWatt"/>
        /// </summary>
        public static readonly ThermalResistanceValue CelsiusPerWatt = new(1.0, ThermalResistanceUnit.CelsiusPerWatt);
    }
}
