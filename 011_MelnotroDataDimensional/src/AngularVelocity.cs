using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class AngularVelocity
    {
        /// <summary>
        /// <see cref="AngularVelocityUnit.RadianPerSecond"/>
        /// </summary>
        public static readonly AngularVelocityValue RadianPerSecond = new(1.0, AngularVelocityUnit.RadianPerSecond);
    }
}
