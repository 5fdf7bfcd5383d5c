// Written for this part (no file held it): the decimals AmfDesignDataProvider gives lengths shown in the
// board's unit.
namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb
{
    public static class PcbPrecisionProvider
    {
        /// <summary>
        /// Mils to three decimals: the board's internal resolution is 1/10000 mil.
        /// </summary>
        public const int ImperialDigits = 3;

        /// <summary>
        /// Millimetres to four decimals.
        /// </summary>
        public const int MetricDigits = 4;
    }
}
