using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class Density
    {
        /// <summary>
        /// <see cref="DensityUnit.GramPerCubicMetre"/>
        /// </summary>
        public static readonly DensityValue GramPerCubicMetre = new(1.0, DensityUnit.GramPerCubicMetre);

        /// <summary>
        /// <see cref="DensityUnit.KilogramPerCubicMetre"/>
        /// </summary>
        public static readonly DensityValue KilogramPerCubicMetre = new(1.0, DensityUnit.KilogramPerCubicMetre);

        /// <summary>
        /// <see cref="DensityUnit.MilligramPerCubicMetre"/>
        /// </summary>
        public static readonly DensityValue MilligramPerCubicMetre = new(1.0, DensityUnit.MilligramPerCubicMetre);

        /// <summary>
        /// <see cref="DensityUnit.MicrogramPerCubicMetre"/>
        /// </summary>
        public static readonly DensityValue MicrogramPerCubicMetre = new(1.0, DensityUnit.MicrogramPerCubicMetre);
    }
}
