using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class ElectricInductancePerUnitLength
    {
        /// <summary>
        /// <see cref="ElectricInductancePerUnitLengthUnit.HenryPerMetre"/>
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthValue HenryPerMetre = new(1.0, ElectricInductancePerUnitLengthUnit.HenryPerMetre);

        /// <summary>
        /// <see cref="ElectricInductancePerUnitLengthUnit.HenryPerInch"/>
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthValue HenryPerInch = new(1.0, ElectricInductancePerUnitLengthUnit.HenryPerInch);
        
        /// <summary>
        /// <see cref="ElectricInductancePerUnitLengthUnit.MicrohenryPerMetre"/>
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthValue MicrohenryPerMetre = new(1.0, ElectricInductancePerUnitLengthUnit.MicrohenryPerMetre);

        /// <summary>
        /// <see cref="ElectricInductancePerUnitLengthUnit.NanohenryPerMetre"/>
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthValue NanohenryPerMetre = new(1.0, ElectricInductancePerUnitLengthUnit.NanohenryPerMetre);

        /// <summary>
        /// <see cref="ElectricInductancePerUnitLengthUnit.PicohenryPerMetre"/>
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthValue PicohenryPerMetre = new(1.0, ElectricInductancePerUnitLengthUnit.PicohenryPerMetre);

        /// <summary>
        /// <see cref="ElectricInductancePerUnitLengthUnit.MicrohenryPerInch"/>
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthValue MicrohenryPerInch = new(1.0, ElectricInductancePerUnitLengthUnit.MicrohenryPerInch);

        /// <summary>
        /// <see cref="ElectricInductancePerUnitLengthUnit.NanohenryPerInch"/>
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthValue NanohenryPerInch = new(1.0, ElectricInductancePerUnitLengthUnit.NanohenryPerInch);

        /// <summary>
        /// <see cref="ElectricInductancePerUnitLengthUnit.PicohenryPerInch"/>
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthValue PicohenryPerInch = new(1.0, ElectricInductancePerUnitLengthUnit.PicohenryPerInch);
    }
}
