using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class Illuminance
    {
        /// <summary>
        /// <see cref="IlluminanceUnit.Lux"/>
        /// </summary>
        public static readonly IlluminanceValue Lux = new(1.0, IlluminanceUnit.Lux);

        /// <summary>
        /// <see cref="IlluminanceUnit.Millilux"/>
        /// </summary>
        public static readonly IlluminanceValue Millilux = new(1.0, IlluminanceUnit.Millilux);

        /// <summary>
        /// <see cref="IlluminanceUnit.Microlux"/>
        /// </summary>
        public static readonly IlluminanceValue Microlux = new(1.0, IlluminanceUnit.Microlux);

        /// <summary>
        /// <see cref="IlluminanceUnit.Nanolux"/>
        /// </summary>
        public static readonly IlluminanceValue Nanolux = new(1.0, IlluminanceUnit.Nanolux);

        /// <summary>
        /// <see cref="IlluminanceUnit.Picolux"/>
        /// </summary>
        public static readonly IlluminanceValue Picolux = new(1.0, IlluminanceUnit.Picolux);

        /// <summary>
        /// <see cref="IlluminanceUnit.Femtolux"/>
        /// </summary>
        public static readonly IlluminanceValue Femtolux = new(1.0, IlluminanceUnit.Femtolux);

        /// <summary>
        /// <see cref="IlluminanceUnit.Kilolux"/>
        /// </summary>
        public static readonly IlluminanceValue Kilolux = new(1.0, IlluminanceUnit.Kilolux);

        /// <summary>
        /// <see cref="IlluminanceUnit.Megalux"/>
        /// </summary>
        public static readonly IlluminanceValue Megalux = new(1.0, IlluminanceUnit.Megalux);

        /// <summary>
        /// <see cref="IlluminanceUnit.Gigalux"/>
        /// </summary>
        public static readonly IlluminanceValue Gigalux = new(1.0, IlluminanceUnit.Gigalux);

        /// <summary>
        /// <see cref="IlluminanceUnit.Teralux"/>
        /// </summary>
        public static readonly IlluminanceValue Teralux = new(1.0, IlluminanceUnit.Teralux);
    }
}
