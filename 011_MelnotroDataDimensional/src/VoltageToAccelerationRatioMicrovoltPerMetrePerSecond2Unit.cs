using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Microvolt per Metre per Second2(uV/(m/s2)), equal to Voltage to Acceleration Ratio
    /// </summary>
    internal class VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Unit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Unit Instance = new VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Unit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        private VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Unit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "MicrovoltPerMetrePerSecond2";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // -6 is the power of ten of Scale (0.000001 = 1E-6). The g-based micro unit uses
                // 94 instead.
                return new DimUnitId { Dimension = Dimension.VoltageToAccelerationRatio, UnitId = -6 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value);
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
        /// Designator is uV/(m/s2)
        /// </summary>
        public override string Designator
        {
            get
            {
                // Plain ASCII "u" stands for micro, and "s2" uses a plain digit. The pattern uses
                // the same characters.
                return "uV/(m/s2)";
            }
        }

        /// <summary>
        /// Recognised pattern is uV/(m/s2)
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A fresh array is returned on each get. The text after "||" matches Designator
                // exactly.
                return new string[] { "||uV/(m/s2)" };
            }
        }

        /// <summary>
        /// Base unit is VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // This unit scales against V/(m/s2), not V/g and not mV/(m/s2).
                return VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit.Instance;
            }
        }

        /// <summary>
        /// Scale is 1E-6
        /// </summary>
        public override decimal Scale
        {
            get
            {
                // One uV/(m/s2) is 0.000001 V/(m/s2), so 250 uV/(m/s2) is 0.00025 V/(m/s2). A
                // decimal keeps this factor exact.
                return 0.000001M;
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
        /// DefaultOrdering is 94
        /// </summary>
        public override int DefaultOrdering
        {
            get
            {
                // This is two thousandfold steps below 100 at 3 each, which gives 94. uV/g is 194.
                return 94;
            }
        }

        /// <summary>
        /// Get the display designator with specific culture
        /// <param name="cultureInfo">Cultureinfo of this type unit display string</param>
        /// <returns>Display strings for units with specified cultures</returns>
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // ReferenceEquals is used, so only the InvariantCulture instance returns the raw
            // Designator. Other culture objects read the resources.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // A null culture means DimPreferences.ActualCurrentCulture is used for the lookup.
            if (cultureInfo == null)
            {
                // The key is a literal, so renaming Name or the class leaves the resource entry
                // unchanged.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_MicrovoltPerMetrePerSecond2_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_MicrovoltPerMetrePerSecond2_DisplayDesignator", cultureInfo);
        }
    }
}
