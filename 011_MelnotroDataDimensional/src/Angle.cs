using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class Angle
    {
        /// <summary>
        /// <see cref="AngleUnit.Radian"/>
        /// </summary>
        public static readonly AngleValue Radian = new(1.0, AngleUnit.Radian);

        /// <summary>
        /// <see cref="AngleUnit.Degree"/>
        /// </summary>
        public static readonly AngleValue Degree = new(1.0, AngleUnit.Degree);
    }
}
