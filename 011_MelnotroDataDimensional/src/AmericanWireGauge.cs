using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class AmericanWireGauge
    {
        /// <summary>
        /// <see cref="AmericanWireGaugeUnit.AWG"/>
        /// </summary>
        public static readonly AmericanWireGaugeValue AWG = new(1.0, AmericanWireGaugeUnit.AWG);
    }
}
