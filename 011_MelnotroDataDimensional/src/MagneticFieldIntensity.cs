using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class MagneticFieldIntensity
    {
        /// <summary>
        /// <see cref="MagneticFieldIntensityUnit.AmperePerMetre"/>
        /// </summary>
        public static readonly MagneticFieldIntensityValue AmperePerMetre = new(1.0, MagneticFieldIntensityUnit.AmperePerMetre);

        /// <summary>
        /// <see cref="MagneticFieldIntensityUnit.MilliamperePerMetre"/>
        /// </summary>
        public static readonly MagneticFieldIntensityValue MilliamperePerMetre = new(1.0, MagneticFieldIntensityUnit.MilliamperePerMetre);

        /// <summary>
        /// <see cref="MagneticFieldIntensityUnit.MicroamperePerMetre"/>
        /// </summary>
        public static readonly MagneticFieldIntensityValue MicroamperePerMetre = new(1.0, MagneticFieldIntensityUnit.MicroamperePerMetre);

        /// <summary>
        /// <see cref="MagneticFieldIntensityUnit.NanoamperePerMetre"/>
        /// </summary>
        public static readonly MagneticFieldIntensityValue NanoamperePerMetre = new(1.0, MagneticFieldIntensityUnit.NanoamperePerMetre);

        /// <summary>
        /// <see cref="MagneticFieldIntensityUnit.PicoamperePerMetre"/>
        /// </summary>
        public static readonly MagneticFieldIntensityValue PicoamperePerMetre = new(1.0, MagneticFieldIntensityUnit.PicoamperePerMetre);

        /// <summary>
        /// <see cref="MagneticFieldIntensityUnit.FemtoamperePerMetre"/>
        /// </summary>
        public static readonly MagneticFieldIntensityValue FemtoamperePerMetre = new(1.0, MagneticFieldIntensityUnit.FemtoamperePerMetre);

        /// <summary>
        /// <see cref="MagneticFieldIntensityUnit.KiloamperePerMetre"/>
        /// </summary>
        public static readonly MagneticFieldIntensityValue KiloamperePerMetre = new(1.0, MagneticFieldIntensityUnit.KiloamperePerMetre);

        /// <summary>
        /// <see cref="MagneticFieldIntensityUnit.MegaamperePerMetre"/>
        /// </summary>
        public static readonly MagneticFieldIntensityValue MegaamperePerMetre = new(1.0, MagneticFieldIntensityUnit.MegaamperePerMetre);

        /// <summary>
        /// <see cref="MagneticFieldIntensityUnit.GigaamperePerMetre"/>
        /// </summary>
        public static readonly MagneticFieldIntensityValue GigaamperePerMetre = new(1.0, MagneticFieldIntensityUnit.GigaamperePerMetre);

        /// <summary>
        /// <see cref="MagneticFieldIntensityUnit.TeraamperePerMetre"/>
        /// </summary>
        public static readonly MagneticFieldIntensityValue TeraamperePerMetre = new(1.0, MagneticFieldIntensityUnit.TeraamperePerMetre);
    }
}
