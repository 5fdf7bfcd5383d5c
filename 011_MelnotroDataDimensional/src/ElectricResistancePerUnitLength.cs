using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class ElectricResistancePerUnitLength
    {
        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.OhmPerMetre"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue OhmPerMetre = new(1.0, ElectricResistancePerUnitLengthUnit.OhmPerMetre);

        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.OhmPerInch"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue OhmPerInch = new(1.0, ElectricResistancePerUnitLengthUnit.OhmPerInch);
        
        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.MilliohmPerMetre"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue MilliohmPerMetre = new(1.0, ElectricResistancePerUnitLengthUnit.MilliohmPerMetre);

        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.MicroohmPerMetre"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue MicroohmPerMetre = new(1.0, ElectricResistancePerUnitLengthUnit.MicroohmPerMetre);

        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.MilliohmPerInch"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue MilliohmPerInch = new(1.0, ElectricResistancePerUnitLengthUnit.MilliohmPerInch);

        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.MicroohmPerInch"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue MicroohmPerInch = new(1.0, ElectricResistancePerUnitLengthUnit.MicroohmPerInch);

        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.NanoohmPerInch"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue NanoohmPerInch = new(1.0, ElectricResistancePerUnitLengthUnit.NanoohmPerInch);

        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.PicoohmPerInch"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue PicoohmPerInch = new(1.0, ElectricResistancePerUnitLengthUnit.PicoohmPerInch);

        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.FemtoohmPerInch"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue FemtoohmPerInch = new(1.0, ElectricResistancePerUnitLengthUnit.FemtoohmPerInch);

        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.KiloohmPerInch"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue KiloohmPerInch = new(1.0, ElectricResistancePerUnitLengthUnit.KiloohmPerInch);

        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.MegaohmPerInch"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue MegaohmPerInch = new(1.0, ElectricResistancePerUnitLengthUnit.MegaohmPerInch);

        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.GigaohmPerInch"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue GigaohmPerInch = new(1.0, ElectricResistancePerUnitLengthUnit.GigaohmPerInch);

        /// <summary>
        /// <see cref="ElectricResistancePerUnitLengthUnit.TeraohmPerInch"/>
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthValue TeraohmPerInch = new(1.0, ElectricResistancePerUnitLengthUnit.TeraohmPerInch);
    }
}
