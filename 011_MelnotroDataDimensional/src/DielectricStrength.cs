using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class DielectricStrength
    {
        /// <summary>
        /// <see cref="DielectricStrengthUnit.KilovoltPerMillimetre"/>
        /// </summary>
        public static readonly DielectricStrengthValue KilovoltPerMillimetre = new(1.0, DielectricStrengthUnit.KilovoltPerMillimetre);

        /// <summary>
        /// <see cref="DielectricStrengthUnit.VoltPerMil"/>
        /// </summary>
        public static readonly DielectricStrengthValue VoltPerMil = new(1.0, DielectricStrengthUnit.VoltPerMil);
    }
}
