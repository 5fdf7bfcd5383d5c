using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class ElectricalResistivity
    {
        /// <summary>
        /// <see cref="ElectricalResistivityUnit.OhmMetre"/>
        /// </summary>
        public static readonly ElectricalResistivityValue OhmMetre = new(1.0, ElectricalResistivityUnit.OhmMetre);

        /// <summary>
        /// <see cref="ElectricalResistivityUnit.OhmCentimetre"/>
        /// </summary>
        public static readonly ElectricalResistivityValue OhmCentimetre = new(1.0, ElectricalResistivityUnit.OhmCentimetre);
    }
}
