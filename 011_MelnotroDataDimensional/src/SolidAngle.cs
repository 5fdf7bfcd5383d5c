using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class SolidAngle
    {
        /// <summary>
        /// <see cref="SolidAngleUnit.Steradian"/>
        /// </summary>
        public static readonly SolidAngleValue Steradian = new(1.0, SolidAngleUnit.Steradian);
    }
}
