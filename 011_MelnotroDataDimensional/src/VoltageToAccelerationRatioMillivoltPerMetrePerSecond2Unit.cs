using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Millivolt per Metre per Second2(mV/(m/s2)), equal to Voltage to Acceleration Ratio
    /// </summary>
    internal class VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Unit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Unit Instance = new VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Unit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        private VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Unit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "MillivoltPerMetrePerSecond2";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // -3 is the power of ten of Scale (0.001 = 1E-3). It is negative like the rest of
                // the m/s2 family, while mV/g uses 97.
                return new DimUnitId { Dimension = Dimension.VoltageToAccelerationRatio, UnitId = -3 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value);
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
        /// Designator is mV/(m/s2)
        /// </summary>
        public override string Designator
        {
            get
            {
                // The "2" in "s2" is a plain digit, the same as in the base unit's designator.
                return "mV/(m/s2)";
            }
        }

        /// <summary>
        /// Recognised pattern is mV/(m/s2)
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A fresh array is returned on each get. The text after "||" matches Designator
                // exactly.
                return new string[] { "||mV/(m/s2)" };
            }
        }

        /// <summary>
        /// Base unit is VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // This unit scales against V/(m/s2), not V/g. The milli units of the two families
                // therefore never share a base.
                return VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit.Instance;
            }
        }

        /// <summary>
        /// Scale is 1E-3
        /// </summary>
        public override decimal Scale
        {
            get
            {
                // One mV/(m/s2) is 0.001 V/(m/s2), so 250 mV/(m/s2) is 0.25 V/(m/s2). The decimal
                // literal holds 0.001 exactly.
                return 0.001M;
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
        /// DefaultOrdering is 97
        /// </summary>
        public override int DefaultOrdering
        {
            get
            {
                // This is three below V/(m/s2)'s 100. The g-based milli unit is 197 instead.
                return 97;
            }
        }

        /// <summary>
        /// Get the display designator with specific culture
        /// <param name="cultureInfo">Cultureinfo of this type unit display string</param>
        /// <returns>Display strings for units with specified cultures</returns>
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The comparison is by reference, so only the InvariantCulture instance returns the
            // raw Designator.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // A null culture means DimPreferences.ActualCurrentCulture is used for the lookup.
            if (cultureInfo == null)
            {
                // The key is a literal that is not built from Name, so the two do not follow each
                // other on a rename.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_MillivoltPerMetrePerSecond2_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_MillivoltPerMetrePerSecond2_DisplayDesignator", cultureInfo);
        }
    }
}
