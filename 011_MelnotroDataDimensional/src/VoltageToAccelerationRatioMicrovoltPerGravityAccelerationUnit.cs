using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Microvolt per Gravity Acceleration(uV/g), equal to Voltage to Acceleration Ratio
    /// </summary>
    internal class VoltageToAccelerationRatioMicrovoltPerGravityAccelerationUnit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToAccelerationRatioMicrovoltPerGravityAccelerationUnit Instance = new VoltageToAccelerationRatioMicrovoltPerGravityAccelerationUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        private VoltageToAccelerationRatioMicrovoltPerGravityAccelerationUnit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "MicrovoltPerGravityAcceleration";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // 94 is V/g's 100 minus the power of ten of Scale (6). This keeps it apart from
                // uV/(m/s2), which uses -6.
                return new DimUnitId { Dimension = Dimension.VoltageToAccelerationRatio, UnitId = 94 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue);
            }
        }

        /// <summary>
        /// Unit system
        /// </summary>
        public override UnitSystem System
        {
            get
            {
                // This unit is reported as SI, like its base V/g.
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
                // This unit is not standard. In this dimension only V/(m/s2) is.
                return false;
            }
        }

        /// <summary>
        /// Designator is uV/g
        /// </summary>
        public override string Designator
        {
            get
            {
                // Plain ASCII "u" stands for micro, and the pattern uses the same letter.
                return "uV/g";
            }
        }

        /// <summary>
        /// Recognised pattern is uV/g
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A fresh array is returned on each get. The text after "||" matches Designator
                // exactly.
                return new string[] { "||uV/g" };
            }
        }

        /// <summary>
        /// Base unit is VoltageToAccelerationRatioVoltPerGravityAccelerationUnit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // This unit scales straight to V/g, not through mV/g and not to V/(m/s2).
                return VoltageToAccelerationRatioVoltPerGravityAccelerationUnit.Instance;
            }
        }

        /// <summary>
        /// Scale is 1E-6
        /// </summary>
        public override decimal Scale
        {
            get
            {
                // One uV/g is 0.000001 V/g, so 250 uV/g is 0.00025 V/g. A decimal keeps this
                // factor exact.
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
        /// DefaultOrdering is 194
        /// </summary>
        public override int DefaultOrdering
        {
            get
            {
                // This is two thousandfold steps below V/g's 200 at 3 each: 200 - 6 = 194.
                return 194;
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
            // Designator. An equal but separate culture object reads the resources.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // A null culture means DimPreferences.ActualCurrentCulture is used for the lookup.
            if (cultureInfo == null)
            {
                // The key is a literal, so renaming Name or the class does not rename the resource
                // entry.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_MicrovoltPerGravityAcceleration_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_MicrovoltPerGravityAcceleration_DisplayDesignator", cultureInfo);
        }
    }
}
