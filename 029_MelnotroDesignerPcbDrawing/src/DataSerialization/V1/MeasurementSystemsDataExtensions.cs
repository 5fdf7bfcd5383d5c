/*
 * Unpacks the single MeasurementSystemsData setting, which combines primary unit and dual display.
 * It produces the separate primary system, dual system and show-dual flag. It also splits two
 * per-unit precisions into primary and dual precision, depending on which system is primary. Both
 * methods throw NotSupportedException for values without a case.
 */
using System;

using Contracts = Melnotro.Designer.PcbDrawing.Contracts;
using Data = Melnotro.Designer.PcbDrawing.DataSerialization.V1;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [ObsoleteV16]
    public static class MeasurementSystemsDataExtensions
    {
        /// <summary>
        /// The first word of the value names the primary system, and a second word turns showDual
        /// on. Example: MetricImperial gives primary Millimeters, dual Mils and showDual true,
        /// while plain Metric gives the same pair with showDual false.
        /// </summary>
        public static void ToMeasurementSystem(this MeasurementSystemsData data, out Contracts.MeasurementSystem primary, out Contracts.MeasurementSystem dual, out bool showDual)
        {
            switch (data)
            {
                case MeasurementSystemsData.Imperial:
                    primary = Contracts.MeasurementSystem.Mils;
                    dual = Contracts.MeasurementSystem.Millimeters;
                    showDual = false;
                    return;
                case MeasurementSystemsData.Metric:
                    primary = Contracts.MeasurementSystem.Millimeters;
                    dual = Contracts.MeasurementSystem.Mils;
                    showDual = false;
                    return;
                case MeasurementSystemsData.ImperialMetric:
                    primary = Contracts.MeasurementSystem.Mils;
                    dual = Contracts.MeasurementSystem.Millimeters;
                    showDual = true;
                    return;
                case MeasurementSystemsData.MetricImperial:
                    primary = Contracts.MeasurementSystem.Millimeters;
                    dual = Contracts.MeasurementSystem.Mils;
                    showDual = true;
                    return;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Precisions arrive per unit system and leave per role. Example: MetricImperial with
        /// imperialPrecison 1 and metricPrecision 3 yields primaryPrecision 3 and dualPrecision 1.
        /// Imperial with the same inputs yields primaryPrecision 1 and dualPrecision 3.
        /// </summary>
        public static void ToPrecision(this MeasurementSystemsData data, int imperialPrecison, int metricPrecision, out int primaryPrecision, out int dualPrecision)
        {
            switch (data)
            {
                case MeasurementSystemsData.Imperial:
                case MeasurementSystemsData.ImperialMetric:
                    primaryPrecision = imperialPrecison;
                    dualPrecision = metricPrecision;
                    return;
                case MeasurementSystemsData.Metric:
                case MeasurementSystemsData.MetricImperial:
                    dualPrecision = imperialPrecison;
                    primaryPrecision = metricPrecision;
                    return;
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
