using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class ElectricCapacitancePerUnitLength
    {
        /// <summary>
        /// <see cref="ElectricCapacitancePerUnitLengthUnit.FaradPerMetre"/>
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthValue FaradPerMetre = new(1.0, ElectricCapacitancePerUnitLengthUnit.FaradPerMetre);

        /// <summary>
        /// <see cref="ElectricCapacitancePerUnitLengthUnit.FaradPerInch"/>
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthValue FaradPerInch = new(1.0, ElectricCapacitancePerUnitLengthUnit.FaradPerInch);
        
        /// <summary>
        /// <see cref="ElectricCapacitancePerUnitLengthUnit.MicrofaradPerMetre"/>
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthValue MicrofaradPerMetre = new(1.0, ElectricCapacitancePerUnitLengthUnit.MicrofaradPerMetre);

        /// <summary>
        /// <see cref="ElectricCapacitancePerUnitLengthUnit.NanofaradPerMetre"/>
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthValue NanofaradPerMetre = new(1.0, ElectricCapacitancePerUnitLengthUnit.NanofaradPerMetre);

        /// <summary>
        /// <see cref="ElectricCapacitancePerUnitLengthUnit.PicofaradPerMetre"/>
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthValue PicofaradPerMetre = new(1.0, ElectricCapacitancePerUnitLengthUnit.PicofaradPerMetre);

        /// <summary>
        /// <see cref="ElectricCapacitancePerUnitLengthUnit.MicrofaradPerInch"/>
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthValue MicrofaradPerInch = new(1.0, ElectricCapacitancePerUnitLengthUnit.MicrofaradPerInch);

        /// <summary>
        /// <see cref="ElectricCapacitancePerUnitLengthUnit.NanofaradPerInch"/>
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthValue NanofaradPerInch = new(1.0, ElectricCapacitancePerUnitLengthUnit.NanofaradPerInch);

        /// <summary>
        /// <see cref="ElectricCapacitancePerUnitLengthUnit.PicofaradPerInch"/>
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthValue PicofaradPerInch = new(1.0, ElectricCapacitancePerUnitLengthUnit.PicofaradPerInch);
    }
}
