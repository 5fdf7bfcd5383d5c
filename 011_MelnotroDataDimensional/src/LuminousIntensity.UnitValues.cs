using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class LuminousIntensity
    {
        /// <summary>
        /// <see cref="LuminousIntensityUnit.Candela"/>
        /// </summary>
        public static readonly LuminousIntensityValue Candela = new(1.0, LuminousIntensityUnit.Candela);

        /// <summary>
        /// <see cref="LuminousIntensityUnit.Millicandela"/>
        /// </summary>
        public static readonly LuminousIntensityValue Millicandela = new(1.0, LuminousIntensityUnit.Millicandela);

        /// <summary>
        /// <see cref="LuminousIntensityUnit.Microcandela"/>
        /// </summary>
        public static readonly LuminousIntensityValue Microcandela = new(1.0, LuminousIntensityUnit.Microcandela);

        /// <summary>
        /// <see cref="LuminousIntensityUnit.Nanocandela"/>
        /// </summary>
        public static readonly LuminousIntensityValue Nanocandela = new(1.0, LuminousIntensityUnit.Nanocandela);

        /// <summary>
        /// <see cref="LuminousIntensityUnit.Picocandela"/>
        /// </summary>
        public static readonly LuminousIntensityValue Picocandela = new(1.0, LuminousIntensityUnit.Picocandela);

        /// <summary>
        /// <see cref="LuminousIntensityUnit.Femtocandela"/>
        /// </summary>
        public static readonly LuminousIntensityValue Femtocandela = new(1.0, LuminousIntensityUnit.Femtocandela);

        /// <summary>
        /// <see cref="LuminousIntensityUnit.Kilocandela"/>
        /// </summary>
        public static readonly LuminousIntensityValue Kilocandela = new(1.0, LuminousIntensityUnit.Kilocandela);

        /// <summary>
        /// <see cref="LuminousIntensityUnit.Megacandela"/>
        /// </summary>
        public static readonly LuminousIntensityValue Megacandela = new(1.0, LuminousIntensityUnit.Megacandela);

        /// <summary>
        /// <see cref="LuminousIntensityUnit.Gigacandela"/>
        /// </summary>
        public static readonly LuminousIntensityValue Gigacandela = new(1.0, LuminousIntensityUnit.Gigacandela);

        /// <summary>
        /// <see cref="LuminousIntensityUnit.Teracandela"/>
        /// </summary>
        public static readonly LuminousIntensityValue Teracandela = new(1.0, LuminousIntensityUnit.Teracandela);
    }
}
