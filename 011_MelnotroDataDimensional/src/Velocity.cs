using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class Velocity
    {
        /// <summary>
        /// <see cref="VelocityUnit.MetrePerSecond"/>
        /// </summary>
        public static readonly VelocityValue MetrePerSecond = new(1.0, VelocityUnit.MetrePerSecond);

        /// <summary>
        /// <see cref="VelocityUnit.KilometrePerHour"/>
        /// </summary>
        public static readonly VelocityValue KilometrePerHour = new(1.0, VelocityUnit.KilometrePerHour);

        /// <summary>
        /// <see cref="VelocityUnit.InchPerSecond"/>
        /// </summary>
        public static readonly VelocityValue InchPerSecond = new(1.0, VelocityUnit.InchPerSecond);

        /// <summary>
        /// <see cref="VelocityUnit.MilePerHour"/>
        /// </summary>
        public static readonly VelocityValue MilePerHour = new(1.0, VelocityUnit.MilePerHour);

        /// <summary>
        /// <see cref="VelocityUnit.MillimetrePerSecond"/>
        /// </summary>
        public static readonly VelocityValue MillimetrePerSecond = new(1.0, VelocityUnit.MillimetrePerSecond);

        /// <summary>
        /// <see cref="VelocityUnit.MicrometrePerSecond"/>
        /// </summary>
        public static readonly VelocityValue MicrometrePerSecond = new(1.0, VelocityUnit.MicrometrePerSecond);

        /// <summary>
        /// <see cref="VelocityUnit.NanometrePerSecond"/>
        /// </summary>
        public static readonly VelocityValue NanometrePerSecond = new(1.0, VelocityUnit.NanometrePerSecond);

        /// <summary>
        /// <see cref="VelocityUnit.KilometrePerSecond"/>
        /// </summary>
        public static readonly VelocityValue KilometrePerSecond = new(1.0, VelocityUnit.KilometrePerSecond);
    }
}
