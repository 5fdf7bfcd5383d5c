/*
 * Holds three V1 unit-system enums inside a block-scoped namespace. MeasurementSystemData, with
 * Metric as 0, carries ObsoleteV19. MeasurementSystemsData and MeasurementSystems carry
 * ObsoleteV16 and declare the same four members in the same order; only the second adds
 * Description labels.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [ObsoleteV19]
    internal enum MeasurementSystemData
    {
        Metric,
        Imperial,
        Inches
    }

    [ObsoleteV16]
    public enum MeasurementSystemsData
    {
        /// <summary>
        /// Imperial is 0 here, whereas Metric is 0 in MeasurementSystemData, so values of these two
        /// enums do not line up by number.
        /// </summary>
        Imperial,
        Metric,
        ImperialMetric,
        MetricImperial
    }

    [ObsoleteV16]
    public enum MeasurementSystems
    {
        [System.ComponentModel.Description("Imperial")]
        Imperial,

        [System.ComponentModel.Description("Metric")]
        Metric,

        [System.ComponentModel.Description("Imperial (Metric)")]
        ImperialMetric,

        [System.ComponentModel.Description("Metric (Imperial)")]
        MetricImperial
    }
}
