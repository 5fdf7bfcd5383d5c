using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Nanovolt per Metre per Second2(nV/(m/s2)), equal to Voltage to Acceleration Ratio
    /// </summary>
    internal class VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Unit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Unit Instance = new VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Unit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        private VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Unit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "NanovoltPerMetrePerSecond2";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // -9 is the power of ten of Scale (0.000000001 = 1E-9). It follows -3 and -6 in
                // the m/s2 family.
                return new DimUnitId { Dimension = Dimension.VoltageToAccelerationRatio, UnitId = -9 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value);
            }
        }

        /// <summary>
        /// Unit system
        /// </summary>
        public override UnitSystem System
        {
            get
            {
                return UnitSystem.SI;
            }
        }

        /// <summary>
        /// Dimension id
        /// </summary>
        public override Dimension Dimension
        {
            get
            {
                return Dimension.VoltageToAccelerationRatio;
            }
        }

        /// <summary>
        /// This is not a standard unit
        /// </summary>
        public override bool IsStandard
        {
            get
            {
                // Only the unscaled V/(m/s2) is marked standard in this dimension.
                return false;
            }
        }

        /// <summary>
        /// Designator is nV/(m/s2)
        /// </summary>
        public override string Designator
        {
            get
            {
                // The "2" in "s2" is a plain digit, the same in Name, Designator and pattern.
                return "nV/(m/s2)";
            }
        }

        /// <summary>
        /// Recognised pattern is nV/(m/s2)
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A fresh array is returned on each get. The text after "||" matches Designator
                // exactly.
                return new string[] { "||nV/(m/s2)" };
            }
        }

        /// <summary>
        /// Base unit is VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // This unit scales straight to V/(m/s2), not through uV/(m/s2) or V/g.
                return VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit.Instance;
            }
        }

        /// <summary>
        /// Scale is 1E-9
        /// </summary>
        public override decimal Scale
        {
            get
            {
                // One nV/(m/s2) is 1E-9 V/(m/s2), so 250 nV/(m/s2) is 0.00000025 V/(m/s2). The
                // decimal literal keeps the factor exact.
                return 0.000000001M;
            }
        }

        /// <summary>
        /// No offset (i.e. offset of 0)
        /// </summary>
        public override decimal Offset
        {
            get
            {
                return 0.0M;
            }
        }

        /// <summary>
        /// DefaultOrdering is 91
        /// </summary>
        public override int DefaultOrdering
        {
            get
            {
                // This is three thousandfold steps below 100 at 3 each: 100 - 9 = 91.
                return 91;
            }
        }

        /// <summary>
        /// Get the display designator with specific culture
        /// <param name="cultureInfo">Cultureinfo of this type unit display string</param>
        /// <returns>Display strings for units with specified cultures</returns>
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The test is by reference, so only the InvariantCulture instance returns the raw
            // Designator. Any other culture object goes through the resources.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // A null culture means DimPreferences.ActualCurrentCulture is used for the lookup.
            if (cultureInfo == null)
            {
                // The key is a literal, so renaming Name or the class does not rename the resource
                // entry.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_NanovoltPerMetrePerSecond2_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_NanovoltPerMetrePerSecond2_DisplayDesignator", cultureInfo);
        }
    }
}
