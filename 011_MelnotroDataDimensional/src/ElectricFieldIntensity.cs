using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class ElectricFieldIntensity
    {
        /// <summary>
        /// <see cref="ElectricFieldIntensityUnit.VoltPerMetre"/>
        /// </summary>
        public static readonly ElectricFieldIntensityValue VoltPerMetre = new(1.0, ElectricFieldIntensityUnit.VoltPerMetre);

        /// <summary>
        /// <see cref="ElectricFieldIntensityUnit.MillivoltPerMetre"/>
        /// </summary>
        public static readonly ElectricFieldIntensityValue MillivoltPerMetre = new(1.0, ElectricFieldIntensityUnit.MillivoltPerMetre);

        /// <summary>
        /// <see cref="ElectricFieldIntensityUnit.MicrovoltPerMetre"/>
        /// </summary>
        public static readonly ElectricFieldIntensityValue MicrovoltPerMetre = new(1.0, ElectricFieldIntensityUnit.MicrovoltPerMetre);

        /// <summary>
        /// <see cref="ElectricFieldIntensityUnit.NanovoltPerMetre"/>
        /// </summary>
        public static readonly ElectricFieldIntensityValue NanovoltPerMetre = new(1.0, ElectricFieldIntensityUnit.NanovoltPerMetre);

        /// <summary>
        /// <see cref="ElectricFieldIntensityUnit.PicovoltPerMetre"/>
        /// </summary>
        public static readonly ElectricFieldIntensityValue PicovoltPerMetre = new(1.0, ElectricFieldIntensityUnit.PicovoltPerMetre);

        /// <summary>
        /// <see cref="ElectricFieldIntensityUnit.FemtovoltPerMetre"/>
        /// </summary>
        public static readonly ElectricFieldIntensityValue FemtovoltPerMetre = new(1.0, ElectricFieldIntensityUnit.FemtovoltPerMetre);

        /// <summary>
        /// <see cref="ElectricFieldIntensityUnit.KilovoltPerMetre"/>
        /// </summary>
        public static readonly ElectricFieldIntensityValue KilovoltPerMetre = new(1.0, ElectricFieldIntensityUnit.KilovoltPerMetre);

        /// <summary>
        /// <see cref="ElectricFieldIntensityUnit.MegavoltPerMetre"/>
        /// </summary>
        public static readonly ElectricFieldIntensityValue MegavoltPerMetre = new(1.0, ElectricFieldIntensityUnit.MegavoltPerMetre);

        /// <summary>
        /// <see cref="ElectricFieldIntensityUnit.GigavoltPerMetre"/>
        /// </summary>
        public static readonly ElectricFieldIntensityValue GigavoltPerMetre = new(1.0, ElectricFieldIntensityUnit.GigavoltPerMetre);

        /// <summary>
        /// <see cref="ElectricFieldIntensityUnit.TeravoltPerMetre"/>
        /// </summary>
        public static readonly ElectricFieldIntensityValue TeravoltPerMetre = new(1.0, ElectricFieldIntensityUnit.TeravoltPerMetre);
    }
}
