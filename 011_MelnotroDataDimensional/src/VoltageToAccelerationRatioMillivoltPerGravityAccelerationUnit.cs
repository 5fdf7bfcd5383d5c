using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Millivolt per Gravity Acceleration(mV/g), equal to Voltage to Acceleration Ratio
    /// </summary>
    internal class VoltageToAccelerationRatioMillivoltPerGravityAccelerationUnit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToAccelerationRatioMillivoltPerGravityAccelerationUnit Instance = new VoltageToAccelerationRatioMillivoltPerGravityAccelerationUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        private VoltageToAccelerationRatioMillivoltPerGravityAccelerationUnit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "MillivoltPerGravityAcceleration";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // 97 is V/g's 100 minus the power of ten of Scale (3). This keeps it apart from
                // mV/(m/s2), which uses -3.
                return new DimUnitId { Dimension = Dimension.VoltageToAccelerationRatio, UnitId = 97 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToAccelerationRatioMillivoltPerGravityAccelerationValue);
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
        /// Designator is mV/g
        /// </summary>
        public override string Designator
        {
            get
            {
                return "mV/g";
            }
        }

        /// <summary>
        /// Recognised pattern is mV/g
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A fresh array is returned on each get. The text after "||" matches Designator
                // exactly.
                return new string[] { "||mV/g" };
            }
        }

        /// <summary>
        /// Base unit is VoltageToAccelerationRatioVoltPerGravityAccelerationUnit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // This unit scales against V/g, not V/(m/s2). Its values stay in the g-based
                // chain.
                return VoltageToAccelerationRatioVoltPerGravityAccelerationUnit.Instance;
            }
        }

        /// <summary>
        /// Scale is 1E-3
        /// </summary>
        public override decimal Scale
        {
            get
            {
                // One mV/g is 0.001 V/g, so 250 mV/g is 0.25 V/g. The factor says nothing about
                // m/s2, and the decimal literal holds 0.001 exactly.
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
        /// DefaultOrdering is 197
        /// </summary>
        public override int DefaultOrdering
        {
            get
            {
                // This is one thousandfold step below V/g's 200 at 3 per step. mV/(m/s2) is 97.
                return 197;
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
            // raw Designator. Other culture objects read the resources.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // A null culture means DimPreferences.ActualCurrentCulture is used for the lookup.
            if (cultureInfo == null)
            {
                // The key is a literal, so renaming Name or the class leaves the resource entry
                // unchanged.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_MillivoltPerGravityAcceleration_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_MillivoltPerGravityAcceleration_DisplayDesignator", cultureInfo);
        }
    }
}
