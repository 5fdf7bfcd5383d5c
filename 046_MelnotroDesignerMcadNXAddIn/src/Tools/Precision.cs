
/*
 * Supplies fixed and unit-dependent tolerances. The unit-dependent ones read the metric setting on
 * every access, so they follow the setting as soon as it changes.
 */
namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    public static class Precision
    {
        public static double GapCheckTolerance => 0.001;

        public static double LengthToleranceInches => 3E-06;

        public static double LengthToleranceMM => 0.0001;

        public static double NXLinearTolerance => ImportExportSettings.IsMetricUnitsSystem() ? 1E-05 : 3E-07;

        public static double NXCoincidentTolerance => ImportExportSettings.IsMetricUnitsSystem() ? LengthToleranceMM : LengthToleranceInches;

        public static double NXGeometricValue => ImportExportSettings.IsMetricUnitsSystem() ? LengthToleranceMM : LengthToleranceInches;

        public static double NXAngularTolerance => ImportExportSettings.IsMetricUnitsSystem() ? 1E-09 : 3E-11;

        /// <summary>
        /// One mil expressed in the active units: 0.0254 when metric, 0.001 when in inches.
        /// </summary>
        public static double OneMil => ImportExportSettings.IsMetricUnitsSystem() ? 0.0254 : 0.001;

        public static int ADLinearTolerance => 10;

        public static double ADAngularTolerance => 0.001;
    }
}
