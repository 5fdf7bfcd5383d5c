/*
 * Column-width and cell-padding limits, set in millimetres and converted to points.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    static class TableConstants
    {
        /// <summary>
        /// Columns may range from 0 to 10000 mm wide.
        /// </summary>
        internal const double ColumnMinWidthInMm = 0;
        internal const double ColumnMaxWidthInMm = 10000;

        internal const double CellMinPaddingInMm = 0;
        internal const double CellMaxPaddingInMm = 10000;

        /// <summary>
        /// The point values are computed once, when the type is first used, from the millimetre
        /// constants above. Changing a millimetre value therefore also changes its point value.
        /// </summary>
        internal static readonly double ColumnMinWidthInPoints = MeasurementUnitsConverter.MmsToPoints(ColumnMinWidthInMm);
        internal static readonly double ColumnMaxWidthInPoints = MeasurementUnitsConverter.MmsToPoints(ColumnMaxWidthInMm);

        internal static readonly double CellMinPaddingInPoints = MeasurementUnitsConverter.MmsToPoints(CellMinPaddingInMm);
        internal static readonly double CellMaxPaddingInPoints = MeasurementUnitsConverter.MmsToPoints(CellMaxPaddingInMm);
    }
}
