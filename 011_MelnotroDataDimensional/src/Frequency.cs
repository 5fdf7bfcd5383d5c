using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class Frequency
    {
        /// <summary>
        /// <see cref="FrequencyUnit.Hertz"/>
        /// </summary>
        public static readonly FrequencyValue Hertz = new(1.0, FrequencyUnit.Hertz);

        /// <summary>
        /// <see cref="FrequencyUnit.Millihertz"/>
        /// </summary>
        public static readonly FrequencyValue Millihertz = new(1.0, FrequencyUnit.Millihertz);

        /// <summary>
        /// <see cref="FrequencyUnit.Microhertz"/>
        /// </summary>
        public static readonly FrequencyValue Microhertz = new(1.0, FrequencyUnit.Microhertz);

        /// <summary>
        /// <see cref="FrequencyUnit.Nanohertz"/>
        /// </summary>
        public static readonly FrequencyValue Nanohertz = new(1.0, FrequencyUnit.Nanohertz);

        /// <summary>
        /// <see cref="FrequencyUnit.Picohertz"/>
        /// </summary>
        public static readonly FrequencyValue Picohertz = new(1.0, FrequencyUnit.Picohertz);

        /// <summary>
        /// <see cref="FrequencyUnit.Femtohertz"/>
        /// </summary>
        public static readonly FrequencyValue Femtohertz = new(1.0, FrequencyUnit.Femtohertz);

        /// <summary>
        /// <see cref="FrequencyUnit.Kilohertz"/>
        /// </summary>
        public static readonly FrequencyValue Kilohertz = new(1.0, FrequencyUnit.Kilohertz);

        /// <summary>
        /// <see cref="FrequencyUnit.Megahertz"/>
        /// </summary>
        public static readonly FrequencyValue Megahertz = new(1.0, FrequencyUnit.Megahertz);

        /// <summary>
        /// <see cref="FrequencyUnit.Gigahertz"/>
        /// </summary>
        public static readonly FrequencyValue Gigahertz = new(1.0, FrequencyUnit.Gigahertz);

        /// <summary>
        /// <see cref="FrequencyUnit.Terahertz"/>
        /// </summary>
        public static readonly FrequencyValue Terahertz = new(1.0, FrequencyUnit.Terahertz);
    }
}
