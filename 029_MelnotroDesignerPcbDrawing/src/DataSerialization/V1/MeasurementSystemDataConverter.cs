/*
 * Translates between the contract MeasurementSystem and the stored MeasurementSystemData.
 * Millimeters is written as Metric and Mils as Imperial. Unmatched values fall back to Metric or
 * Millimeters rather than throwing.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class MeasurementSystemDataConverter
    {
        /// <summary>
        /// Static alias of the ToData extension for callers that use the FromObject naming.
        /// </summary>
        public static MeasurementSystemData FromObject(MeasurementSystem obj) => ToData(obj);

        public static MeasurementSystemData ToData(this MeasurementSystem obj)
        {
            switch (obj)
            {
                case MeasurementSystem.Millimeters: return MeasurementSystemData.Metric;
                case MeasurementSystem.Mils: return MeasurementSystemData.Imperial;
                case MeasurementSystem.Inches: return MeasurementSystemData.Inches;
            }
            // Any MeasurementSystem without a case is saved as Metric.
            return MeasurementSystemData.Metric;
        }

        public static MeasurementSystem ToObject(this MeasurementSystemData data)
        {
            switch (data)
            {
                case MeasurementSystemData.Metric: return MeasurementSystem.Millimeters;
                case MeasurementSystemData.Imperial: return MeasurementSystem.Mils;
                case MeasurementSystemData.Inches: return MeasurementSystem.Inches;
            }
            // Unknown stored values load as Millimeters, so an out-of-range number silently
            // becomes metric.
            return MeasurementSystem.Millimeters;
        }
    }
}
