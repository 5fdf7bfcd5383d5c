using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class Acceleration
    {
        /// <summary>
        /// <see cref="AccelerationUnit.MetrePerSecond2"/>
        /// </summary>
        public static readonly AccelerationValue MetrePerSecond2 = new(1.0, AccelerationUnit.MetrePerSecond2);

        /// <summary>
        /// <see cref="AccelerationUnit.GravityAcceleration"/>
        /// </summary>
        public static readonly AccelerationValue GravityAcceleration = new(1.0, AccelerationUnit.GravityAcceleration);
    }
}
